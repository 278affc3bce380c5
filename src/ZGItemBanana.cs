/*
 * Banana food item at level 2, with 6 ammo, a refill cost of 50, an unlock cost of 100 and
 * research costs of 100 times level and 250 times level, giving 200 and 500. It uses the same ammo
 * and fed-weight rules as Apple: Agressive (mood requirement 37) and the advanced reaction consume
 * ammo, and the advanced reaction adds 0.1 pounds fed.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;
[Serializable()]
public class ZGItemBanana : ZGItemFood
{
	public ZGItemBanana()
	{
		m_szName = "Banana";
		m_szActualName = "Banana";
		m_szDescription = "A bunch of cavendish (chiquita) bananas that I found in another set of vacuum containers down in storage.";
		m_iLevel = 2;
		SetAmmo(6);
		m_iRefillCost = (25 * m_iLevel);
		m_iUnlockCost = (50 * m_iLevel);
		m_iResearchCost1 = (100 * m_iLevel);
		m_iResearchCost2 = (250 * m_iLevel);
		SetIcon("Banana");
		AddReaction("Agressive", 37, 4, 50, "banana_angry", 0, 1, 1);
		AddReaction("Passive", 64, 0, 54, "banana_good", 1, 1, 0);
		AddReaction("Neutral", 50, 0, 50, "banana_middle", 0, 1, 0);
		// The advanced reaction lists one prerequisite, Apple_Agressive, which matches Apple's
		// item name joined to its Agressive reaction name.
		CreateAdvancedReaction("Advanced", "The specimen must have squished an apple to understand that a fruit has \"meat\" inside.", 75, 30, 60, new Array("Apple_Agressive"), "banana_adv", 0, 2, -2);
	}
	
	public override void OnDoReaction(ZGReaction reaction)
	{
		if (reaction.m_fMoodRequirement < 50 || reaction == m_AdvancedReaction)
		{
			ConsumeAmmo();
		}
		if (reaction == m_AdvancedReaction)
		{
			ZGPlayerInfo.GetInstance().m_fPoundsOfFoodFed += 0.1f;
		}
	}
	
	/// <summary>
	/// Every reaction needs the left arm, and the advanced reaction needs the right arm as well.
	/// </summary>
	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		if (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0)
		{
			return false;
		}
		else
		{
			if (reaction == m_AdvancedReaction && ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0)
			{
				return false;
			}
		}
		return true;
	}
}
