/// <summary>
/// Defines the dead bunny as a food item with display text, level-3 costs, an icon and four
/// reactions. No ammo is set and OnDoReaction is not overridden here, so using it changes no ammo
/// or feeding stats in this code. Only the right arm is checked.
/// </summary>
[System.Serializable]
public class ZGItemBunnyDead : ZGItemFood
{
	public ZGItemBunnyDead():base()
	{
		m_szName = "BunnyDead";
		m_szActualName = "Bunny\n(Dead)";
		m_szDescription = "A dead bunny.  These failed test subjects were frozen in a freezer down in storage for further testing.  Testing on animals was banned years ago...";
		m_iLevel = 3;
		m_iUnlockCost = 50*m_iLevel;
		m_iResearchCost1 = 100*m_iLevel;
		m_iResearchCost2 = 250*m_iLevel;
		
		SetIcon("BunnyDead");
		
		AddReaction("Agressive", 22, 0, 32, "dead_bunny_angry", -1, 0, 2);
		AddReaction("Passive", 78, 12, 38, "dead_bunny_good", 0, 2, 1);
		AddReaction("Neutral", 50, 0, 50, "dead_bunny_middle", 0, 1, 1);
		CreateAdvancedReaction( "Advanced", "The specimen must have experienced a dead rat passively to understand the difference between life and death.", 84, 46, 32, new UnityScript.Lang.Array("RatDead_Passive"), "dead_bunny_adv", 0, 2, 1 );
	}
	
	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		// Every reaction, the advanced one included, needs only nonzero right-arm health.
		return ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth!=0;
	}
}
