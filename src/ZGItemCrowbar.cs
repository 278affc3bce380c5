/*
 * Sets up the crowbar as a level-3 melee weapon with six hit reactions, one for each body part.
 * When a hit lands on the head and the jaw takes 25 damage, it breaks the jaw, plays a limb-rip
 * sound and records the jaw-break kill type. Every reaction also forces the game into aggressive
 * idle.
 */
using System;

[System.Serializable]
public class ZGItemCrowbar : ZGItemWeapon
{
	public ZGItemCrowbar()
	{
		m_szName = "Crowbar";
		m_szActualName = "Crowbar";
		m_szDescription = "A sturdy crowbar that I found next to a breached weapons locker in south wing.  Unfortunately the locker was empty.";
		m_iLevel = 3;
		// Costs scale with level; at level 3 this gives unlock 150, research 300 and 750.
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("Crowbar");
		// Each reaction is tied to a ZGGame target constant, and DoWeaponImpact receives that
		// target as iTarget.
		AddReaction("Head", 50f, 0.0f, 50f, "crowbar_head", -2f, -1f, 0.0f, ZGGame.Target_Head, 0.0f, 300f, 1.4f);
		AddReaction("Chest", 50f, 0.0f, 50f, "crowbar_torso", -2f, 0.0f, 1f, ZGGame.Target_Torso, 0.0f, 140f, 1.2f);
		AddReaction("Left Arm", 50f, 0.0f, 50f, "crowbar_leftarm", -2f, 0.0f, 0.0f, ZGGame.Target_LeftArm, -25f, 100f, 1.2f);
		AddReaction("Right Arm", 50f, 0.0f, 50f, "crowbar_rightarm", -2f, 0.0f, 0.0f, ZGGame.Target_RightArm, 25f, 100f, 1.2f);
		AddReaction("Left Leg", 50f, 0.0f, 50f, "crowbar_leftleg", -2f, 0.0f, 0.0f, ZGGame.Target_LeftLeg, -25f, -30f, 1.2f);
		AddReaction("Right Leg", 50f, 0.0f, 50f, "crowbar_rightleg", -2f, 0.0f, 0.0f, ZGGame.Target_RightLeg, 25f, -30f, 1.2f);
	}

	public override void DoWeaponImpact(int iTarget)
	{
		// Damage(25) is called only for head hits, and the jaw-break branch runs only when it
		// returns true.
		if ((iTarget == ZGGame.Target_Head) && ZGPlayerInfo.GetInstance().m_JawDamageInfo.Damage(25))
		{
			m_Game.m_bBreakingJaw = true;
			m_Game.PlayItemSound(m_Game.m_LimbRipSounds.GetValue() as UnityEngine.AudioClip);
			ZGPlayerInfo.GetInstance().SeeKillType("CrowbarJawBreak");
		}
	}

	public override void OnDoReaction(ZGReaction reaction)
	{	
		// Uses the ZGGame singleton rather than m_Game, and does so for every reaction, whatever
		// the target.
		ZGGame.GetInstance().m_bForceAgressiveIdle = true;
	}
}
