/*
 * Bone object item at level 2, with 4 ammo, a refill cost of 50, an unlock cost of 100 and
 * research costs of 200 and 500.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;
[Serializable()]
public class ZGItemBone : ZGItemObject
{
	public ZGItemBone()
	{
		m_szName = "Bone";
		m_szActualName = "Bone";
		m_szDescription = "A bone from a collection of bones I gathered from all around the complex.  Some were already picked clean from the zombies and others I actually cleaned myself...I mean, with a kitchen knife.";
		m_iLevel = 2;
		SetAmmo(4);
		m_iRefillCost = (25 * m_iLevel);
		m_iUnlockCost = (50 * m_iLevel);
		m_iResearchCost1 = (100 * m_iLevel);
		m_iResearchCost2 = (250 * m_iLevel);
		SetIcon("Bone");
		AddReaction("Agressive", 32, 0, 54, "bone_angry", 0, -1, 1);
		AddReaction("Passive", 68, 4, 50, "bone_good", 1, 1, 0);
		AddReaction("Neutral", 50, 0, 50, "bone_middle", 0, 0, 2);
		// The advanced reaction lists six prerequisites, one Stick reaction for each body part,
		// and has low requirements (mood 17, hunger 1).
		CreateAdvancedReaction("Advanced", "The specimen must have been hit with a stick on his entire body to understand the concept of a melee weapon.", 17, 28, 1, new Array(new object[]{ "Stick_Head", "Stick_Chest", "Stick_Left Arm", "Stick_Right Arm", "Stick_Left Leg", "Stick_Right Leg" }), "bone_adv", -2, -2, 1);
	}
	
	/// <summary>
	/// The cutoff here is below 50, stricter than Barbie's, so only Agressive (32) uses ammo;
	/// Neutral at 50, Passive at 68 and the advanced reaction do not.
	/// </summary>
	public override void OnDoReaction(ZGReaction reaction)
	{
		if (reaction != m_AdvancedReaction && !(reaction.m_fMoodRequirement >= 50))
		{
			ConsumeAmmo();
		}
	}
	
	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		if (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0)
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Uses the same rule as ammo use, so only Agressive needs a jaw with nonzero health.
	/// </summary>
	public override bool HasJawForReaction(ZGReaction reaction)
	{
		if (reaction != m_AdvancedReaction && !(reaction.m_fMoodRequirement >= 50) && ZGPlayerInfo.GetInstance().m_JawDamageInfo.m_iHealth == 0)
		{
			return false;
		}
		return true;
	}
}
