/*
 * Sets up the handheld fan as a level-4 object with two rounds of ammo, three mood reactions and
 * one advanced reaction. Only a non-advanced reaction whose mood requirement is exactly 50 uses
 * ammo and records the FanJawBreak kill type. The right arm is needed for every reaction, and the
 * left arm as well for the advanced one.
 */
using System;

[System.Serializable]
public class ZGItemHandheldFan : ZGItemObject
{
	public ZGItemHandheldFan()
	{
		m_szName = "HandheldFan";
		m_szActualName = "Handheld\nFan";
		m_szDescription = "A couple small handheld fans.  I found it in a computer room in the east wing.  I suppose one of the computer techs who worked there was getting pretty hot with all these computers running.  Sadly the computers are all trashed now.";
		m_iLevel = 4;
		// Two rounds allow two mood-50 reactions before a refill, which costs 100.
		SetAmmo(2);
		m_iRefillCost = 25 * m_iLevel;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("HandheldFan");
		AddReaction("Agressive", 10f, 50f, 50f, "fan_angry", -1f, 2f, 0.0f);
		AddReaction("Passive", 90f, 50f, 50f, "fan_good", 2f, 1f, 0.0f);
		AddReaction("Neutral", 50f, 0.0f, 50f, "fan_middle", -3f, -1f, 0.0f);
		CreateAdvancedReaction("Advanced", "The specimen must have used the microphone and the radio in an advanced manner to properly experiment with the fan.", 95f, 85f, 50f, new UnityScript.Lang.Array(new object[] { "Mic_Advanced", "Radio_Advanced" }), "fan_adv", 2f, 3f, 0f);
	}

	public override void OnDoReaction(ZGReaction reaction)
	{
		if (reaction != m_AdvancedReaction)
		{
			// This is an exact float comparison against 50, so only a reaction declared with
			// requirement 50 matches.
			if (reaction.m_fMoodRequirement == 50)
			{
				ConsumeAmmo();
				// Recorded alongside the ammo use, so both happen on the same reaction.
				ZGPlayerInfo.GetInstance().SeeKillType("FanJawBreak");
			}
		}
	}

	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		// The right arm is required for every reaction.
		if (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0)
		{
			return false;
		}

		// The left arm is needed only for the advanced reaction.
		if (reaction == m_AdvancedReaction && (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0))
		{
			return false;
		}

		return true;
	}
}
