/*
 * Axe weapon at level 2 (unlock 100, research 200 and 500) with four reactions, each aimed at a
 * body target with its own zoom position. Starting any reaction forces the aggressive idle. On
 * impact the targeted part is marked ripped off and a limb-rip sound plays. When the reaction
 * ends, the part's health drops to zero and the cut-limb count grows, and head and leg reactions
 * also record a kill type.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable()]
public class ZGItemAxe : ZGItemWeapon
{
	public ZGItemAxe()
	{
		m_szName = "Axe";
		m_szActualName = "Axe";
		m_szDescription = "A sturdy axe that I found near an empty tool storage room.  It had a bit of blood on it but I washed and sterilized it.  This can easily chop limbs off the specimen.";
		m_iLevel = 2;
		m_iUnlockCost = (50 * m_iLevel);
		m_iResearchCost1 = (100 * m_iLevel);
		m_iResearchCost2 = (250 * m_iLevel);
		SetIcon("Axe");
		AddReaction("Head", 50, 0, 50, "axe_head", 0, 0, 0, ZGGame.Target_Head, 0, 250, 1.2f);
		AddReaction("Left Arm", 50, 0, 50, "axe_leftarm", -2, -1, 0, ZGGame.Target_LeftArm, -100, 100, 1.2f);
		AddReaction("Right Arm", 50, 0, 50, "axe_rightarm", -2, -1, 0, ZGGame.Target_RightArm, 100, 100, 1.2f);
		AddReaction("Legs", 50, 0, 50, "axe_leftleg", 0, 0, 0, ZGGame.Target_Legs, -50, 0, 1.2f);
	}
	
	/// <summary>
	/// Legs are cut one at a time: the first leg impact rips the left leg and a later one rips the
	/// right. The sound at the end plays for every target, including targets that match no branch.
	/// </summary>
	public override void DoWeaponImpact(int iTarget)
	{
		if (iTarget == ZGGame.Target_Head)
		{
			ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_bRippedOff = true;
		}
		else
		{
			if (iTarget == ZGGame.Target_LeftArm)
			{
				ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_bRippedOff = true;
			}
			else
			{
				if (iTarget == ZGGame.Target_RightArm)
				{
					ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_bRippedOff = true;
				}
				else
				{
					if (iTarget == ZGGame.Target_Legs)
					{
						if (ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_bRippedOff)
						{
							ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_bRippedOff = true;
						}
						else
						{
							ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_bRippedOff = true;
						}
					}
				}
			}
		}
		m_Game.PlayItemSound(m_Game.m_LimbRipSounds.GetValue() as AudioClip);
	}
	
	public override void OnEndReaction(ZGReaction reaction)
	{
		int target = reaction.m_iTarget;
		if (target == ZGGame.Target_Head)
		{
			ZGPlayerInfo.GetInstance().SeeKillType("AxeKill");
			ZGPlayerInfo.GetInstance().m_iCutLimbs++;
		}
		else
		{
			if (target == ZGGame.Target_LeftArm)
			{
				ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth = 0;
				ZGPlayerInfo.GetInstance().m_iCutLimbs++;
			}
			else
			{
				if (target == ZGGame.Target_RightArm)
				{
					ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth = 0;
					ZGPlayerInfo.GetInstance().m_iCutLimbs++;
				}
				else
				{
					// Ending a legs reaction zeroes both legs and counts two cut limbs, even
					// though each impact rips only one leg.
					if (target == ZGGame.Target_Legs)
					{
						ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iHealth = 0;
						ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iHealth = 0;
						ZGPlayerInfo.GetInstance().m_iCutLimbs++;
						ZGPlayerInfo.GetInstance().m_iCutLimbs++;
						ZGPlayerInfo.GetInstance().SeeKillType("AxeIncapacitate");
					}
				}
			}
		}
	}
	
	public override void OnDoReaction(ZGReaction reaction)
	{
		ZGGame.GetInstance().m_bForceAgressiveIdle = true;
	}
}
