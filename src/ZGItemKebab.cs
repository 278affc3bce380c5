[System.Serializable]
public class ZGItemKebab : ZGItemFood
{
	public ZGItemKebab()
	{
		m_szName = "Kebab";	
		m_szActualName = "Kebab"; 	
		m_szDescription = "Pieces of meat on a stick.  Commonly called Kebab.  I used to love kebab until I had one with badly cooked meat...I'm sure the specimen won't mind though.";
		SetAmmo (8);
		// m_iLevel is not assigned in this constructor, so these costs scale with whatever value
		// it holds when this runs.
		m_iRefillCost = 25 * m_iLevel;				
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("Kebab");

		
																				// tipping						// MoodEffect			// AgressivityEffect	// SocialEffect
		AddReaction ("Agressive", 40,				0, 	50, "kebab_angry",		1, 							0, 					-3);
		AddReaction ("Passive", 60,					0, 	50, "kebab_good",		1, 							0,					-3);
		AddReaction ("Neutral", 50,					0, 	50, "kebab_middle", 	1, 							0, 					-3);
		CreateAdvancedReaction ("Advanced", 
								"",
								77, 
								23, 
								50, 
								null,
								"kebab_adv", 
								2,
								1,
								-3);

	}


	//
	//	Called when a reaction time has passed and it's time to apply it's effects to the specimen
	//	
	public override void OnDoReaction	( ZGReaction reaction )
	{
		// Every reaction, advanced included, uses one of the eight portions and adds 1.5 pounds.
		ConsumeAmmo();
		ZGPlayerInfo.GetInstance().m_fPoundsOfFoodFed += 1.5f;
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
		// Only the left arm is checked; the right arm's health does not matter here.
		if (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0)
		{
			return false;
		}
		
		return true;	
	}

	public override bool HasJawForReaction ( ZGReaction reaction )
	{
		// A jaw at zero health blocks every kebab reaction.
		if (ZGPlayerInfo.GetInstance().m_JawDamageInfo.m_iHealth == 0)
		{
			return false;
		}
		
		return true;	
	}
}
