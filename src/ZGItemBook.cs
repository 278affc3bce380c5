/// <summary>
/// Sets up the book as an object item with display text, an icon, costs scaled from m_iLevel and
/// four reactions, including one advanced reaction. An arms check decides which of these reactions
/// a damaged player can still perform.
/// </summary>
[System.Serializable]
public class ZGItemBook : ZGItemObject
{
	public ZGItemBook() : base()
	{
		m_szName = "Book";
		m_szActualName = "Book";
		m_szDescription = "A book I got from the complex's library.  I understand it's pretty important to stay sharp-minded and entertained in such isolated place.";
		
		// m_iLevel is not assigned in this constructor, so the three costs use whatever value the
		// base constructor left in it.
		m_iUnlockCost = 50*m_iLevel;
		m_iResearchCost1 = 100*m_iLevel;
		m_iResearchCost2 = 250*m_iLevel;
		
		SetIcon("Book");
		
		AddReaction("Agressive", 45, 0, 50, "book_angry", 1, 1, -1);
        AddReaction("Passive", 55, 0, 50, "book_good", 1, 3, 0);
        AddReaction("Neutral", 50, 0, 50, "book_middle", 1, 2, 0);
        CreateAdvancedReaction("Advanced", string.Empty, 65, 20, 40, null, "book_adv", 2, 3, 0);
	}
	
	/// <summary>
	/// The right arm must always have health. The left arm is also needed for the advanced reaction
	/// and for any reaction whose m_fMoodRequirement is above 50. For example, with the left arm at
	/// 0, a requirement of 55 returns false.
	/// </summary>
	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		return ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth!=0 &&
			((reaction.m_fMoodRequirement <= 50 && reaction!=m_AdvancedReaction) || ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth!=0);
	}
}
