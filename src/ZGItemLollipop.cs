/// <summary>
/// Defines a level 3 food item with four reactions and an arm check. The right arm must have health
/// for every reaction. Only non-advanced reactions whose mood requirement is above 50 also need the
/// left arm.
/// </summary>
[System.Serializable]
public class ZGItemLollipop : ZGItemFood
{
	public ZGItemLollipop()
	{
		m_szName = "Lollipop";	
		m_szActualName = "Lollipop"; 	
		m_szDescription = "A lollipop I got from one of the administrative offices.  There were a bunch of them.  From the pictures on the guy's desk, it's clear he enjoyed candies a bit too much.";
		m_iLevel = 3;
		// Level 3 gives unlock 150 and research 300 and 750; no ammo or refill cost is set.
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("Lollipop");

		
																					// tipping						// MoodEffect			// AgressivityEffect	// SocialEffect
		AddReaction ("Agressive", 18,				15, 	65, "lollipop_angry",		0, 							1, 					1);
		AddReaction ("Passive", 82,					15, 	25, "lollipop_good",		-1, 							1,					0);
		AddReaction ("Neutral", 50,					0, 	50, "lollipop_middle", 	1, 							1, 					0);
		CreateAdvancedReaction ("Advanced", 
								"The specimen must have aquired a sweet tooth by having tasted an apple.", 
								90, 50, 80, new UnityScript.Lang.Array("Apple_Advanced"),
								"lollipop_adv", 2,1,-1 );
	}


	//
	//	Determines if the item is capable of causing a reaction at this time
	//
	//	reaction		- Reaction that needs to be checked
	//
	//  default			- True
	//
	public override bool HasEnoughArmsForReaction (	ZGReaction reaction )
	{

		if (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0)
		{
			return false;
		}
	
		// The advanced reaction is excluded here, so it needs only the right arm, as do the
		// reactions at or below 50.
		if (reaction != m_AdvancedReaction && reaction.m_fMoodRequirement > 50)
		{
			if (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0)
			{
				return false;
			}
		}

		return true;
	}

}
