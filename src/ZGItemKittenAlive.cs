/// <summary>
/// Defines a level 5 food item with a single use, which only some reactions spend. OnDoReaction
/// spends the use, adds 2 pounds to the fed total and counts one animal killed, but only for
/// non-advanced reactions with a mood requirement below 50. Every other reaction leaves the item
/// and these counters untouched. HasEnoughArmsForReaction always needs the right arm, and it needs
/// the left arm too except for the non-advanced reaction with a mood requirement of 50.
/// </summary>
[System.Serializable]
public class ZGItemKittenAlive : ZGItemFood
{
	public ZGItemKittenAlive()
	{
		m_szName = "KittenAlive";	
		m_szActualName = "Cat\n(Alive)"; 	
		m_szDescription = "A living cat that I found locked in one of the living quarters.  I didn't think they'd be allowed to have pets in here.  I'm sure there are others in the complex.";
		m_iLevel = 5;
		SetAmmo (1);
		// Level 5 gives a refill cost of 125, unlock 250, and research 500 and 1250.
		m_iRefillCost = 25 * m_iLevel;				
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("KittenAlive");

		
																		// tipping				// MoodEffect		// AgressivityEffect	// SocialEffect
		AddReaction ("Agressive", 0,				0, 	75, "alive_cat_angry",	-1,						-2, 				-3);
		AddReaction ("Passive", 100,				75, 12, "alive_cat_good",		-1,							1,					1);
		AddReaction ("Neutral", 50,					0, 	50, "alive_cat_middle", 	1, 						2, 					0,										
					 ZGGame.Target_Item, 			0, 305, 1.2f);
		CreateAdvancedReaction ("Advanced", 
								"The specimen must have developed a feel for softness on the bunny and the teddy bear.", 
								100, 100, 0, new UnityScript.Lang.Array("BunnyAlive_Advanced", "TeddyBear_Advanced"),
								"alive_cat_adv", 2,3,0 );

	}


	//
	//	Called when a reaction time has passed and it's time to apply it's effects to the specimen
	//	
	public override void OnDoReaction	( ZGReaction reaction )
	{
		if (reaction != m_AdvancedReaction && reaction.m_fMoodRequirement < 50)
		{
			ConsumeAmmo();
			ZGPlayerInfo.GetInstance().m_fPoundsOfFoodFed += 2;
			ZGPlayerInfo.GetInstance().m_iAnimalsKilled++;
		}
	}

	public override bool HasEnoughArmsForReaction ( ZGReaction reaction )
	{
		if (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0)
		{
			return false;
		}
	
		if ((reaction != m_AdvancedReaction && reaction.m_fMoodRequirement != 50) 		||
			(reaction == m_AdvancedReaction) )
		{
			if (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0)
			{
				return false;
			}
		}

		return true;
	}
}
