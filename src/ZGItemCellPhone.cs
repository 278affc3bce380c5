/// <summary>
/// Defines the cell phone as an object item with 2 ammo. Its advanced reaction lists ten other
/// reaction keys in its array. Only a non-advanced reaction with m_fMoodRequirement exactly 50
/// consumes ammo, and every reaction needs only the right arm.
/// </summary>
[System.Serializable]
public class ZGItemCellPhone : ZGItemObject
{
	public ZGItemCellPhone():base()
	{
		m_szName = "CellPhone";
		m_szActualName = "Cell\nPhone";
		m_szDescription = "A nokia cellular phone that was brought back by Wood's men from one of their surface missions.  Of course, there's no reception here...all communication satellites are offline anyway.";
		// Level 5 gives unlock 250, research 500 and 1250, and refill 125.
		m_iLevel = 5;
		m_iUnlockCost = 50*m_iLevel;
		m_iResearchCost1 = 100*m_iLevel;
		m_iResearchCost2 = 250*m_iLevel;
		SetAmmo(2);
		m_iRefillCost = 25*m_iLevel;
		SetIcon("CellPhone");
		
		AddReaction("Agressive", 10, 0, 90, "cellphone_angry", -3, -1, -1);
        AddReaction("Passive", 90, 60, 50, "cellphone_good", 1, 2, 0);
        AddReaction("Neutral", 50, 0, 50, "cellphone_middle", -1, 1, -1);
		CreateAdvancedReaction("Advanced", "The specimen must have extensively developed his voice and earing with various items to uderstand and repeat words.  Extremely difficult but I must persevere.", 100, 100, 50, new UnityScript.Lang.Array(new object[]{"Mic_Neutral","Mic_Agressive","Mic_Passive","Mic_Advanced","PuppyAlive_Advanced","IPod_Neutral","IPod_Agressive","IPod_Advanced","RubberDuck_Advanced","Radio_Advanced"}), "cellphone_adv", 0, 0, 0);
	}
	
	public override void OnDoReaction(ZGReaction reaction)
	{
		// Reactions other than the advanced one and not exactly 50 leave ammo unchanged, so the 2
		// ammo only limit that one case.
		if(reaction!=m_AdvancedReaction)
			if(reaction.m_fMoodRequirement == 50)
				ConsumeAmmo();
	}
	
	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		// The left arm is never checked, even for the advanced reaction.
		return ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth!=0;
	}
}
