/*
 * Defines the stick weapon, with one reaction per body part. Its costs come from whatever m_iLevel
 * already holds, since no level is assigned here. Every impact plays the stick sound, a head hit
 * also damages the jaw, and every reaction forces the aggressive idle on the game instance.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ZGItemStick : ZGItemWeapon
{
	public ZGItemStick()
	{
		m_szName = "Stick";
		m_szActualName = "Stick";
		m_szDescription = "A simple wooden stick.  I got it 2 floors down in an area that was in construction.";
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("Stick");
		AddReaction("Head", 50, 0, 50, "stick_head", -2, -1, 0, ZGGame.Target_Head, 0, 250, 1.3f);
		AddReaction("Chest", 50, 0, 50, "stick_torso", -2, 0, 0, ZGGame.Target_Torso);
		AddReaction("Left Arm", 50, 0, 50, "stick_leftarm", -2, 0, 0, ZGGame.Target_LeftArm, -125, 310, 1.3f);
		AddReaction("Right Arm", 50, 0, 50, "stick_rightarm", -2, 0, 0, ZGGame.Target_RightArm, 125, 310, 1.3f);
		AddReaction("Left Leg", 50, 0, 50, "stick_leftleg", -2, 0, 0, ZGGame.Target_LeftLeg);
		AddReaction("Right Leg", 50, 0, 50, "stick_rightleg", -2, 0, 0, ZGGame.Target_RightLeg);
	}

	public override void DoWeaponImpact(int iTarget)
	{
		// Stick death affects
		m_Game.PlayItemSound(m_Game.m_AssetsDB.m_StickSound);
		// The && short-circuits, so Damage(10) runs only on head hits. When it returns true, the
		// game is flagged as breaking the jaw, a clip from m_LimbRipSounds plays, and the
		// jaw-break kill type is recorded.
		if (iTarget == ZGGame.Target_Head && ZGPlayerInfo.GetInstance().m_JawDamageInfo.Damage(10)) {
			m_Game.m_bBreakingJaw = true;
			m_Game.PlayItemSound(m_Game.m_LimbRipSounds.GetValue() as AudioClip);
			ZGPlayerInfo.GetInstance().SeeKillType("StickJawBreak");
		}
	}

	public override void OnDoReaction(ZGReaction reaction)
	{
		ZGGame.GetInstance().m_bForceAgressiveIdle = true;
	}
}
