/// <summary>
/// Defines a level 3 firearm with 15 nails and six body part reactions. DoWeaponImpact adds one
/// nail to the struck part's damage record. OnDoReaction forces an aggressive idle and spends one
/// use per reaction. Unlike the knife and machine gun, no sound is played at impact here.
/// </summary>
[System.Serializable]
public class ZGItemNailGun : ZGItemWeapon
{
	public ZGItemNailGun()
	{
		m_szName = "NailGun";	
		m_szActualName = "Nail\nGun"; 	
		m_szDescription = "A high pressure nail gun.  I found it two floors below in North wing where a few living quarters were being renovated.";
		m_iLevel = 3;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetAmmo (15);
		// Level 3 gives a refill cost of 75, unlock 150, and research 300 and 750.
		m_iRefillCost = 25 * m_iLevel;				
		SetIcon("NailGun");

		// The -0 arguments are plain integer zero, so each reaction here has -2 as its only
		// nonzero value among the three effect arguments.
		AddReaction ("Head", 50,					0,	50, "nailgun_head",		-2, 					-0, 				-0,	
					ZGGame.Target_Head,				0, 240, 1.2f);
		AddReaction ("Chest", 50,					0, 	50, "nailgun_torso",		-2, 					-0, 				-0,	
					ZGGame.Target_Torso);
		AddReaction ("Left Arm", 50,				0, 	50, "nailgun_leftarm",	-2, 					-0, 				-0,	
					ZGGame.Target_LeftArm, 			-100, 100, 1.2f);
		AddReaction ("Right Arm", 50,				0, 50, "nailgun_rightarm", -2, 					-0, 				-0,
					ZGGame.Target_RightArm, 		100, 100, 1.2f);
		AddReaction ("Left Leg", 50,				0, 50, "nailgun_leftleg",	-2, 					-0, 				-0,	
					ZGGame.Target_LeftLeg,   		-150, 0, 1.2f);
		AddReaction ("Right Leg", 50,				0, 50, "nailgun_rightleg",	-2, 					-0, 				-0, 
					ZGGame.Target_RightLeg,  		150, 0, 1.2f);
	}


	//
	//	Called when a weapon has hit the target and damage has to be applied
	//	
	public override void DoWeaponImpact ( int iTarget )
	{
		// A target outside the six listed leaves every damage record unchanged.
		if (iTarget == ZGGame.Target_Head)
		{
			ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iNails++;
		}
		else if (iTarget == ZGGame.Target_Torso)
		{
			ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iNails++;
		}
		else if (iTarget == ZGGame.Target_LeftArm)
		{
			ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iNails++;
		}
		else if (iTarget == ZGGame.Target_RightArm)
		{
			ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iNails++;
		}
		else if (iTarget == ZGGame.Target_LeftLeg)
		{
			ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iNails++;
		}
		else if (iTarget == ZGGame.Target_RightLeg)
		{
			ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iNails++;
		}
	}



	//
	//	Called when a reaction time has passed and it's time to apply it's effects to the specimen
	//	
	public override void OnDoReaction	( ZGReaction reaction )
	{
		ZGGame.GetInstance().m_bForceAgressiveIdle = true;
		ConsumeAmmo();
	}

}
