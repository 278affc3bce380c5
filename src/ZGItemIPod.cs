/// <summary>
/// Defines a level 2 object item with its text, level-scaled costs and four reactions, plus two
/// checks on whether a reaction can run. It never reports being able to play music, and it blocks
/// non-advanced reactions whose mood requirement is exactly 50 once the left arm's health is zero.
/// </summary>
[System.Serializable]
public class ZGItemIPod : ZGItemObject
{
	public ZGItemIPod()
	{
		m_szName = "IPod";
		m_szActualName = "Music\nPlayer"; 
		m_szDescription = "An 8G music player which came with a good set of headphones.  I found it in a living quarter in West wing.";
		m_iLevel = 2;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("IPod");

		AddReaction ("Agressive", 25,	0, 50, "ipod_angry", -1,2,0);
		AddReaction ("Passive", 75,	8, 50, "ipod_good", 2,1,0);
		AddReaction ("Neutral", 50,	0, 50, "ipod_middle", 2, 1, 0);
		CreateAdvancedReaction ("Advanced", "", 83, 15, 50, null, "ipod_adv", 3,2,0);
	}
	
	//
	//	Determines if the item is capable of playing music for the reaction passed in
	// 
	public override bool CanPlayMusicForReaction ( ZGReaction reaction ) 
	{
		return false;
	}

	public override bool HasEnoughArmsForReaction ( ZGReaction reaction )
	{
		// Only the left arm is checked, and the advanced reaction passes whatever state that arm
		// is in.
		if (reaction != m_AdvancedReaction && reaction.m_fMoodRequirement == 50 && ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0)
		{
			return false;
		}
		else
		{
			return true;
		}
	}
}
