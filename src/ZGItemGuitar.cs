/*
 * Sets up the guitar as a level-4 object with one round of ammo, three mood reactions and one
 * advanced reaction. Several overrides then single out the advanced reaction and reactions with a
 * mood requirement below 50. Those low-mood reactions use the ammo and need the jaw. The advanced
 * reaction is the only one that cannot play music. Both arms are needed for any reaction.
 */
using System;

[System.Serializable]
public class ZGItemGuitar : ZGItemObject
{
	public ZGItemGuitar()
	{
		m_szName = "Guitar";
		m_szActualName = "Guitar";
		m_szDescription = "A fender guitar that I found in one of the living quarters along with an amplifier, a wireless connector and plenty of spare strings.  The guy had Iron Maiden posters all over his walls.";
		m_iLevel = 4;
		// With a single round, one low-mood reaction empties the guitar until it is refilled for
		// 100.
		SetAmmo(1);
		m_iRefillCost = 25 * m_iLevel;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("Guitar");
		AddReaction("Agressive", 5f, 0.0f, 90f, "guitar_angry", 1f, 1f, 0.0f);
		AddReaction("Passive", 95f, 75f, 40f, "guitar_good", 2f, 2f, 0.0f);
		AddReaction("Neutral", 50f, 0.0f, 50f, "guitar_middle", 2f, 1f, 0.0f);
		CreateAdvancedReaction("Advanced", "The specimen must have heard metal music in the music player and in the radio in order to instinctively attempt to replicate the sound.", 100f, 100f, 50f, new UnityScript.Lang.Array(new object[] { "IPod_Neutral", "Radio_Advanced" }), "guitar_adv", 2f, 3f, 0f);
	}

	public override bool CanPlayMusicForReaction(ZGReaction reaction)
	{
		// Music is allowed for every reaction except the advanced one.
		return reaction != m_AdvancedReaction;
	}

	public override void OnDoReaction(ZGReaction reaction)
	{
		if (reaction != m_AdvancedReaction)
		{
			// Only non-advanced reactions below 50 use ammo; a requirement of exactly 50 does not.
			if (!(reaction.m_fMoodRequirement >= 50))
			{
				ConsumeAmmo();
			}
		}
	}

	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		// Losing either arm blocks every reaction, including the advanced one.
		if ((ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0) || (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0))
		{
			return false;
		}

		return true;
	}

	public override bool HasJawForReaction(ZGReaction reaction)
	{
		if (reaction != m_AdvancedReaction)
		{
			// The jaw matters under the same condition as ammo use: a non-advanced reaction below
			// 50.
			if (!(reaction.m_fMoodRequirement >= 50) && (ZGPlayerInfo.GetInstance().m_JawDamageInfo.m_iHealth == 0))
			{
				return false;
			}
		}

		return true;
	}
}
