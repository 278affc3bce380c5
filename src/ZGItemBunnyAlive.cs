/// <summary>
/// Defines the live bunny as a food item with 3 ammo. OnDoReaction counts an animal kill for
/// reactions with m_fMoodRequirement below or equal to 50, and only the exact-50 case also credits
/// food. The advanced reaction and reactions above 50 change no stats and consume nothing.
/// </summary>
[System.Serializable]
public class ZGItemBunnyAlive : ZGItemFood
{
	public ZGItemBunnyAlive():base()
	{
		m_szName = "BunnyAlive";
		m_szActualName = "Bunny\n(Alive)";
		m_szDescription = "A living bunny I got from one of the blood-work labs.  There were more one and they would have died of starvation had I found them a couple days later.  All their food dispensers were pretty much empty.";
		m_iLevel = 3;
		SetAmmo(3);
		m_iRefillCost = 25*m_iLevel;
		m_iUnlockCost = 50*m_iLevel;
		m_iResearchCost1 = 100*m_iLevel;
		m_iResearchCost2 = 250*m_iLevel;
		
		SetIcon("BunnyAlive");
		
		AddReaction("Agressive", 25, 14, 55, "alive_bunny_angry", -1, -1, 1);
		AddReaction("Passive", 75, 18, 42, "alive_bunny_good", 2, 1, 0);
		AddReaction("Neutral", 50, 0, 50, "alive_bunny_middle", 1, -1, -1);
		CreateAdvancedReaction( "Advanced", "The specimen must have learned some coordination with his hands by protecting himself from an incoming beach ball.", 88, 45, 25, new UnityScript.Lang.Array("BeachBall_Agressive"), "alive_bunny_adv", 2, 2, 1 );
	}
	
	public override void OnDoReaction(ZGReaction reaction)
	{
		// Returning here leaves ammo and kill counts untouched for the advanced reaction.
		if(reaction==m_AdvancedReaction)
			return;
		else if(reaction.m_fMoodRequirement < 50)
		{
			ZGPlayerInfo.GetInstance().m_iAnimalsKilled++;
			ConsumeAmmo();
		}
		else if(reaction.m_fMoodRequirement == 50)
		{
			// Exactly 50 counts a kill, adds 0.5 pounds and consumes one ammo. A value above 50
			// matches no branch and does nothing.
			ZGPlayerInfo.GetInstance().m_iAnimalsKilled++;
			ZGPlayerInfo.GetInstance().m_fPoundsOfFoodFed += 0.5f;
			ConsumeAmmo();
		}
	}
	
	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		// The right arm is always required. The left arm is also required for the advanced
		// reaction and for a requirement of exactly 50; other values work one-handed.
		return ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth!=0 &&
			((reaction!=m_AdvancedReaction && reaction.m_fMoodRequirement != 50) || ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth!=0);
	}
}
