/*
 * Barbie object item at level 5, with 4 ammo, a refill cost of 125, an unlock cost of 250 and
 * research costs of 500 and 1250. Ammo use and the jaw check follow one rule: a non-advanced
 * reaction whose mood requirement is not above 50 (Agressive at 28 and Neutral at 50) consumes
 * ammo and needs a jaw with nonzero health. Passive at 72 and the advanced reaction do neither.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable()]
public class ZGItemBarbie : ZGItemObject
{
	public ZGItemBarbie()
	{
		m_szName = "Barbie";
		m_szActualName = "Barbie";
		m_szDescription = "A barbie doll I found in some kind of children area....were there children in this dreadful place?  I believe it's a 90s barbie model...but I'm no expert.";
		m_iLevel = 5;
		m_iUnlockCost = (50 * m_iLevel);
		m_iResearchCost1 = (100 * m_iLevel);
		m_iResearchCost2 = (250 * m_iLevel);
		SetAmmo(4);
		m_iRefillCost = (25 * m_iLevel);
		SetIcon("Barbie");
		AddReaction("Agressive", 28, 0, 62, "doll_angry", 1, 0, -1);
		AddReaction("Passive", 72, 12, 50, "doll_good", 1, 2, 0);
		AddReaction("Neutral", 50, 0, 50, "doll_middle", 1, 1, -1);
		CreateAdvancedReaction("Advanced", string.Empty, 81, 24, 50, null, "doll_adv", 1, 3, 0);
	}
	
	public override void OnDoReaction(ZGReaction reaction)
	{
		if (reaction != m_AdvancedReaction && !(reaction.m_fMoodRequirement > 50))
		{
			ConsumeAmmo();
		}
	}
	
	/// <summary>
	/// The right arm is needed for every reaction; the left arm is needed only for the advanced
	/// one.
	/// </summary>
	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		if (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0)
		{
			return false;
		}
		else
		{
			if (reaction == m_AdvancedReaction && ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0)
			{
				return false;
			}
		}
		return true;
	}
	
	public override bool HasJawForReaction(ZGReaction reaction)
	{
		if (reaction != m_AdvancedReaction && !(reaction.m_fMoodRequirement > 50) && ZGPlayerInfo.GetInstance().m_JawDamageInfo.m_iHealth == 0)
		{
			return false;
		}
		return true;
	}
}
