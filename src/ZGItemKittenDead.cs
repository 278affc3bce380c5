/// <summary>
/// Defines a level 5 food item with four reactions and an arm check. The right arm must have health
/// for every reaction. The left arm is also required for the advanced reaction and for any
/// non-advanced reaction whose mood requirement isn't 50.
/// </summary>
[System.Serializable]
public class ZGItemKittenDead : ZGItemFood
{
	public ZGItemKittenDead()
	{
		m_szName = "KittenDead";	
		m_szActualName = "Cat\n(Dead)"; 	
		m_szDescription = "A dead cat.  For sure there are living pets here and there in the complex but there are plenty dead ones too.";
		m_iLevel = 5;
		// No SetAmmo or refill cost is set here, unlike the live cat; with level 5 the unlock
		// costs 250 and research 500 and 1250.
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("KittenDead");

		
																				// tipping						// MoodEffect			// AgressivityEffect	// SocialEffect
		AddReaction ("Agressive", 2,				32, 34, "dead_cat_angry",	-1, 						-2, 					1);
		AddReaction ("Passive", 98,					14, 34, "dead_cat_good",	0, 							1,						2);
		AddReaction ("Neutral", 50,					0, 	50, "dead_cat_middle", 	1, 							0, 						1
					);
		CreateAdvancedReaction ("Advanced", 
								"The specimen must fully understand death by having passively seen all the other dead animals.", 
								100, 90, 30, new UnityScript.Lang.Array("RatDead_Passive", "BunnyDead_Passive", "PuppyDead_Passive"),
								"dead_cat_adv", -1,2,1 );
		
	}


	public override bool HasEnoughArmsForReaction ( ZGReaction reaction)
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
