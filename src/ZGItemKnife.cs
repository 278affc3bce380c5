/// <summary>
/// Defines a melee weapon with six reactions, one for each body part target. When a hit lands,
/// DoWeaponImpact adds one slash to the matching body part's damage record in the player info and
/// plays the knife sound. When a reaction's time passes, OnDoReaction flags the game to force an
/// aggressive idle. No ammo is set or spent.
/// </summary>
[System.Serializable]
public class ZGItemKnife : ZGItemWeapon
{
	public ZGItemKnife()
	{
		m_szName = "Knife";	
		m_szActualName = "Knife"; 	
		m_szDescription = "A large kitchen knife.  I found it in the kitchen's cutlery.";
		// m_iLevel isn't assigned in this constructor, so the costs scale from whatever level the
		// item already holds when this runs.
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("Knife");

		AddReaction ("Head", 50,					0,	50, "knife_head",		-3, 						-1, 					0,	
					ZGGame.Target_Head,				0, 330, 1.45f);
		AddReaction ("Chest", 50,					0, 	50, "knife_torso",			-3, 						-1, 					0,	
					ZGGame.Target_Torso,			0, 280, 1.3f);
		AddReaction ("Left Arm", 50,				0, 50, "knife_leftarm",			-3, 						-1, 					0,	
					ZGGame.Target_LeftArm,  		-150, 240, 1.23f);
		AddReaction ("Right Arm", 50,				0, 50, "knife_rightarm", 	-3, 						-1, 					0,
					ZGGame.Target_RightArm, 		150, 240, 1.23f);
		AddReaction ("Left Leg", 50,				0, 50, "knife_leftleg",		-3, 						-1, 					0,	
					ZGGame.Target_LeftLeg,   		-130, 100, 1.15f);
		AddReaction ("Right Leg", 50,				0, 50, "knife_rightleg",	-3, 						-1, 					0, 
					ZGGame.Target_RightLeg,  		130, 100, 1.15f);
	}


	//
	//	Called when a weapon has hit the target and damage has to be applied
	//	
	public override void DoWeaponImpact ( int iTarget )
	{
		// A target outside the six listed changes no damage record but still reaches the sound
		// call below.
		if (iTarget == ZGGame.Target_Head)
		{
			ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iSlashes++;
		}
		else if (iTarget == ZGGame.Target_Torso)
		{
			ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iSlashes++;
		}
		else if (iTarget == ZGGame.Target_LeftArm)
		{
			ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iSlashes++;
		}
		else if (iTarget == ZGGame.Target_RightArm)
		{
			ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iSlashes++;
		}
		else if (iTarget == ZGGame.Target_LeftLeg)
		{
			ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iSlashes++;
		}
		else if (iTarget == ZGGame.Target_RightLeg)
		{
			ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iSlashes++;
		}

		// The knife sound is looked up as a component on the game's sound container on every hit.
		m_Game.PlayItemSound( ((ZGSoundContainerKnife)m_Game.m_SoundContainer.GetComponent( typeof(ZGSoundContainerKnife) )).m_KnifeSound );
	}



	//
	//	Called when a reaction time has passed and it's time to apply it's effects to the specimen
	//	
	public override void OnDoReaction	( ZGReaction reaction )
	{
		ZGGame.GetInstance().m_bForceAgressiveIdle = true;
	}

}
