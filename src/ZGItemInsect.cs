/// <summary>
/// Defines a level 2 food item that starts with six uses and an arm check. Each reaction spends one
/// use through OnDoReaction, which also adds a tenth of a pound to the fed total unless the
/// reaction is the advanced one or has a mood requirement of 50. HasEnoughArmsForReaction decides
/// which arms must still have health for the chosen reaction.
/// </summary>
[System.Serializable]
public class ZGItemInsect : ZGItemFood
{
	public ZGItemInsect()
	{
		m_szName = "Insect";	
		m_szActualName = "Insects";
		m_szDescription = "Insects in a container.  I got them one of the genetic labs that was unfortunately completely trashed except these insect containers."; 	
		m_iLevel = 2;

		SetAmmo (6);
		// With m_iLevel at 2 the refill costs 50, unlock 100, and research 200 and 500.
		m_iRefillCost = 25 * m_iLevel;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("Insects");

																				// tipping						// MoodEffect			// AgressivityEffect	// SocialEffect
		AddReaction ("Agressive", 30,				0, 	57, "insects_angry",	-1, 						0, 					-1);
		AddReaction ("Passive", 70,					0, 	57, "insects_good",		0, 							0,					-1);
		AddReaction ("Neutral", 50,					0, 	50, "insects_middle", 	0, 							0, 					1);
		CreateAdvancedReaction ("Advanced",  
								"The specimen must have agressively eaten a chunk of meat to build the instinct of eating quickly.", 
								12, 0, 50, 	new UnityScript.Lang.Array( "ChunkOfMeat_Agressive" ),
								"insects_adv", -2,-1,1);
	}


	//
	//	Called when a reaction time has passed and it's time to apply it's effects to the specimen
	//	
	public override void OnDoReaction	( ZGReaction reaction )
	{
		if (reaction != m_AdvancedReaction && reaction.m_fMoodRequirement != 50)
		{
			ZGPlayerInfo.GetInstance().m_fPoundsOfFoodFed += 0.1f;
		}

		ConsumeAmmo();
	}

	public override bool HasEnoughArmsForReaction ( ZGReaction reaction )
	{
		// True for the advanced reaction and for any other reaction whose mood requirement isn't
		// 50, so only the non-advanced reaction at 50 skips the right arm check.
		if ((reaction != m_AdvancedReaction && reaction.m_fMoodRequirement != 50) || 
			(reaction == m_AdvancedReaction) )
		{
			if (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0)
			{
				return false;
			}
		}

		// The advanced reaction also needs the left arm, which makes it the only reaction here
		// that needs both arms.
		if (reaction == m_AdvancedReaction && ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0)
		{
			return false;
		}

		return true;
	}
}
