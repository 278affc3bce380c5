/*
 * Defines the water balloon weapon at level 3 with twelve balloons (refill 75) and three torso
 * reactions. Every reaction spends one balloon, and low-requirement reactions also force the
 * aggressive idle. Each impact plays the balloon sound, and low-requirement reactions need a
 * living left arm.
 */
using System;

[System.Serializable]
public class ZGItemWaterBalloon : ZGItemWeapon
{
	public ZGItemWaterBalloon()
	{
		m_szName = "WaterBalloon";
		m_szActualName = "Water\nBalloon";
		m_szDescription = "A bunch of water balloons I found in the drawer of a desk in the administrative offices.  This looks like prank material...highly unprofessional in such a place.";
		m_iLevel = 3;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetAmmo(12);
		m_iRefillCost = 25 * m_iLevel;
		SetIcon("WaterBalloon");
		AddReaction("Agressive", 20, 0, 50, "waterballoon_angry", -1, 0, 1, ZGGame.Target_Torso);
		AddReaction("Passive", 80, 0, 50, "waterballoon_good", -1, 0, 1, ZGGame.Target_Torso);
		AddReaction("Neutral", 50, 0, 50, "waterballoon_normal", -1, 0, 1, ZGGame.Target_Torso);
	}

	public override void OnDoReaction(ZGReaction reaction)
	{
		// A requirement at or below 50 forces the aggressive idle; the ammo line after it runs
		// whatever the requirement.
		if (reaction.m_fMoodRequirement <= 50)
			ZGGame.GetInstance().m_bForceAgressiveIdle = true;
		ConsumeAmmo();
	}

	public override void DoWeaponImpact(int iTarget)
	{
		// Water balloon death affects
		m_Game.PlayItemSound((m_Game.m_SoundContainer.GetComponent(typeof(ZGSoundContainerWaterBalloon)) as ZGSoundContainerWaterBalloon).m_WaterBalloonSound);
	}

	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		bool returnValue;
		// The 50 boundary falls differently here than in OnDoReaction: a requirement of exactly 50
		// needs no left arm here, yet it still forces the aggressive idle there. A requirement
		// below 50 with the left arm at 0 is refused.
		if (reaction.m_fMoodRequirement >= 50 || ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth != 0)
			returnValue = true;
		else
			returnValue = false;
		return returnValue;
	}
}
