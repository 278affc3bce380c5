/*
 * Apple food item at the default level 1, which gives a refill cost of 25, an unlock cost of 50
 * and research costs of 100 and 250, with 8 ammo, three ordinary reactions and an advanced
 * reaction with no prerequisites. Only the reaction under mood requirement 50 (Agressive, at 45)
 * and the advanced reaction use ammo. The advanced reaction also adds 0.1 pounds fed, and every
 * reaction needs a right arm with nonzero health.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable()]
public class ZGItemApple : ZGItemFood
{
	public ZGItemApple()
	{
		m_szName = "Apple";
		m_szActualName = "Apple";
		m_szDescription = "A bunch of red delicious apples that I found in the kitchen's vacuum containers.  The lack of oxygen in these containers keeps the apples fresh.";
		SetAmmo(8);
		m_iRefillCost = (25 * m_iLevel);
		m_iUnlockCost = (50 * m_iLevel);
		m_iResearchCost1 = (100 * m_iLevel);
		m_iResearchCost2 = (250 * m_iLevel);
		SetIcon("Apple");
		AddReaction("Agressive", 45, 0, 50, "apple_angry", 1, 1, 1);
		AddReaction("Passive", 55, 0, 50, "apple_good", 1, 1, 1);
		AddReaction("Neutral", 50, 0, 50, "apple_middle", 1, 1, 1);
		CreateAdvancedReaction("Advanced", string.Empty, 70, 5, 55, null, "apple_adv", 1, 1, -2);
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
	
	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		return ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth != 0;
	}
}
