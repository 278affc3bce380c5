/*
 * Baseball bat weapon at level 3 (unlock 150, research 300 and 750) with six reactions, one per
 * body target, each with its own zoom position. Every reaction forces the aggressive idle.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable()]
public class ZGItemBaseballBat : ZGItemWeapon
{
	public ZGItemBaseballBat()
	{
		m_szName = "BaseballBat";
		m_szActualName = "Baseball\nBat";
		m_szDescription = "A solid baseball bat.  I was a good baseball player when I was young, I can use it pretty decently.";
		m_iLevel = 3;
		m_iUnlockCost = (50 * m_iLevel);
		m_iResearchCost1 = (100 * m_iLevel);
		m_iResearchCost2 = (250 * m_iLevel);
		SetIcon("BaseballBat");
		AddReaction("Head", 50, 0, 50, "baseballbat_head", -2, -1, 0, ZGGame.Target_Head, 0, 250, 1.2f);
		AddReaction("Chest", 50, 0, 50, "baseballbat_torso", -2, 0, 0, ZGGame.Target_Torso, 0, 100, 1.2f);
		AddReaction("Left Arm", 50, 0, 50, "baseballbat_leftarm", -2, 0, 0, ZGGame.Target_LeftArm, -25, 150, 1.2f);
		AddReaction("Right Arm", 50, 0, 50, "baseballbat_rightarm", -2, 0, 0, ZGGame.Target_RightArm, 25, 150, 1.2f);
		AddReaction("Left Leg", 50, 0, 50, "baseballbat_leftleg", -2, 0, 0, ZGGame.Target_LeftLeg, -25, -30, 1.2f);
		AddReaction("Right Leg", 50, 0, 50, "baseballbat_rightleg", -2, 0, 0, ZGGame.Target_RightLeg, 25, -30, 1.2f);
	}
	
	public override void OnDoReaction(ZGReaction reaction)
	{
		ZGGame.GetInstance().m_bForceAgressiveIdle = true;
	}
	
	/// <summary>
	/// Only head impacts do anything here. The jaw gets a Damage(100) call, and only when that call
	/// returns true are the jaw-break flag, a limb-rip sound and the BaseballBatJawBreak kill type
	/// applied. Hits to other targets play no sound.
	/// </summary>
	public override void DoWeaponImpact(int iTarget)
	{
		if (iTarget == ZGGame.Target_Head)
		{
			if (ZGPlayerInfo.GetInstance().m_JawDamageInfo.Damage(100))
			{
				m_Game.m_bBreakingJaw = true;
				m_Game.PlayItemSound(m_Game.m_LimbRipSounds.GetValue() as AudioClip);
				ZGPlayerInfo.GetInstance().SeeKillType("BaseballBatJawBreak");
			}
		}
	}
}
