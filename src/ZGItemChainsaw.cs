/// <summary>
/// Defines the chainsaw as a weapon with 10 ammo and five targeted reactions. Each use forces the
/// aggressive idle and consumes ammo. Damage is applied in two stages: DoWeaponImpact marks the hit
/// body part on the player info, and OnEndReaction then applies the lasting results: zeroed limb
/// health, counts of cut limbs and kill types. Zeroed arm health is what the other items' arm
/// checks test.
/// </summary>
[System.Serializable]
public class ZGItemChainsaw : ZGItemWeapon
{
	
	public ZGItemChainsaw():base()
	{
		m_szName = "Chainsaw";
		m_szActualName = "Chainsaw";
		m_szDescription = "A craftsman chainsaw.  It was in one of the tool storage rooms.  That's a pretty brutal weapon to use on the specimens.";
		// SetAmmo runs before m_iLevel is set, while the refill and other costs are computed after
		// it, from level 5.
		SetAmmo(10);
		
		m_iLevel = 5;
		m_iRefillCost = 25*m_iLevel;
		m_iUnlockCost = 50*m_iLevel;
		m_iResearchCost1 = 100*m_iLevel;
		m_iResearchCost2 = 250*m_iLevel;
		
		SetIcon("Chainsaw");
		
		AddReaction("Head", 50, 0, 50, "chainsaw_head", 0, 0, 0, ZGGame.Target_Head, 0, 325, 1.27f);
		AddReaction("Chest", 50, 0, 50, "chainsaw_gut", -0.5f, -0.3f, 0, ZGGame.Target_Torso, 0, 300, 1.3f);
		AddReaction("Left Arm", 50, 0, 50, "chainsaw_leftarm", -2, -1, 0, ZGGame.Target_LeftArm, -150, 350, 1.27f);
		AddReaction("Right Arm", 50, 0, 50, "chainsaw_rightarm", -2, -1, 0, ZGGame.Target_RightArm, 150, 350, 1.27f);
		// Although labelled Left Leg, this reaction targets ZGGame.Target_Legs, which the handlers
		// below treat as both legs.
		AddReaction("Left Leg", 50, 0, 50, "chainsaw_legs", -5, 0, 0, ZGGame.Target_Legs, -25, -30, 1.2f);
	}

	public override void DoWeaponImpact(int iTarget)
	{
		if(iTarget == ZGGame.Target_Head)
			ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_bRippedOff = true;
		else if(iTarget == ZGGame.Target_Torso)
			ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iShotgunShots++;
		else if(iTarget == ZGGame.Target_LeftArm)
			ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_bRippedOff = true;
		else if(iTarget == ZGGame.Target_RightArm)
			ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_bRippedOff = true;
		else if(iTarget == ZGGame.Target_Legs)
		{
			// Repeated leg impacts rip the left leg first and the right leg on the next one.
			if(ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_bRippedOff)
				ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_bRippedOff = true;
			else
				ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_bRippedOff = true;
		}
	}
	
	public override void OnEndReaction(ZGReaction reaction)
	{
		// This reads the target stored on the reaction rather than the impact argument. A torso
		// target matches no branch, so it has no lasting effect here.
		int target = reaction.m_iTarget;
		if(target == ZGGame.Target_Head)
		{
			ZGPlayerInfo.GetInstance().SeeKillType("ChainsawKill");
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;
		}
		else if(target == ZGGame.Target_LeftArm)
		{
			// Zero arm health makes other items' HasEnoughArmsForReaction return false for
			// reactions that need this arm.
			ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth = 0;
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;
		}
		else if(target == ZGGame.Target_RightArm)
		{
			ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth = 0;
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;
		}
		else if(target == ZGGame.Target_Legs)
		{
			ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iHealth = 0;
			ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iHealth = 0;
			// Both legs count as cut, so cut limbs rise by 2 in one reaction.
			ZGPlayerInfo.GetInstance().m_iCutLimbs+=2;
			ZGPlayerInfo.GetInstance().SeeKillType("ChainsawIncapacitate");
		}
	}

	public override void OnDoReaction(ZGReaction reaction)
	{
		ZGGame.GetInstance().m_bForceAgressiveIdle = true;
		ConsumeAmmo();
	}
}
