/// <summary>
/// Defines the crossbow as a weapon with 8 ammo and one reaction for each of six body targets. Each
/// use forces the aggressive idle and consumes ammo. An impact adds an arrow to the matching part's
/// damage info, and a head impact also records the crossbow kill type. There is no OnEndReaction
/// override here, so limb health is not changed by this item.
/// </summary>
[System.Serializable]
public class ZGItemCrossbow : ZGItemWeapon
{
	public ZGItemCrossbow():base()
	{
		m_szName = "Crossbow";
		m_szActualName = "Crossbow";
		m_szDescription = "A small crossbow that Wood's men had brought back from a surface patrol some time ago.  They apparently found it in some abandonned shack.";
		
		// Level 4 gives refill 100, unlock 200, research 400 and 1000. These are computed after
		// the assignment.
		m_iLevel = 4;
		SetAmmo(8);
		m_iRefillCost = 25*m_iLevel;
		m_iUnlockCost = 50*m_iLevel;
		m_iResearchCost1 = 100*m_iLevel;
		m_iResearchCost2 = 250*m_iLevel;
		
		SetIcon("Crossbow");
		
		AddReaction("Head", 50, 0, 50, "crossbow_head", -3, 0, 0, ZGGame.Target_Head, 0, 250, 1.2f);
		AddReaction("Chest", 50, 0, 50, "crossbow_torso", -3, 0, 0, ZGGame.Target_Torso, 0, 150, 1.2f);
		AddReaction("Left Arm", 50, 0, 50, "crossbow_leftarm", -3, 0, 0, ZGGame.Target_LeftArm, -50, 100, 1.2f);
		AddReaction("Right Arm", 50, 0, 50, "crossbow_rightarm", -3, 0, 0, ZGGame.Target_RightArm, 50, 100, 1.2f);
		// Unlike the chainsaw, each leg has its own target, so left and right leg hits are counted
		// separately.
		AddReaction("Left Leg", 50, 0, 50, "crossbow_leftleg", -3, 0, 0, ZGGame.Target_LeftLeg, -25, -30, 1.2f);
		AddReaction("Right Leg", 50, 0, 50, "crossbow_rightleg", -3, 0, 0, ZGGame.Target_RightLeg, 25, -30, 1.2f);
	}
	
	public override void DoWeaponImpact(int iTarget)
	{
		if(iTarget == ZGGame.Target_Head)
		{
			ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iArrows ++;
			// The kill type is recorded at the moment of impact, not when the reaction ends.
			ZGPlayerInfo.GetInstance().SeeKillType("CrossbowKill");
		}
		else if(iTarget == ZGGame.Target_Torso)
			ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iArrows++;
		else if(iTarget == ZGGame.Target_LeftArm)
			ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iArrows++;
		else if(iTarget == ZGGame.Target_RightArm)
			ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iArrows++;
		else if(iTarget == ZGGame.Target_LeftLeg)
			ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iArrows++;
		else if(iTarget == ZGGame.Target_RightLeg)
			ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iArrows++;
	}

	public override void OnDoReaction(ZGReaction reaction)
	{
		// The same aggressive idle flag is set by the boxing gloves and the chainsaw when they are
		// used.
		ZGGame.GetInstance().m_bForceAgressiveIdle = true;
		// Each shot consumes ammo, so the 8 ammo from the constructor limits how many shots can be
		// fired.
		ConsumeAmmo();
	}
}
