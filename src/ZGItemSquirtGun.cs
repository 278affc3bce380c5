/*
 * Defines a squirt gun weapon at level 4 (unlock 200, research 400 and 1000) with three torso
 * reactions. It sets no ammo and consumes none, and its only hook forces the aggressive idle for
 * reactions with a low mood requirement.
 */
using System;

[System.Serializable]
public class ZGItemSquirtGun : ZGItemWeapon
{
	public ZGItemSquirtGun()
	{
		m_szName = "SquirtGun";
		m_szActualName = "Squirt\nGun";
		m_szDescription = "A squirt gun.  I got that one in the entertainment area in south wing.  I find it's pretty stupid to throw water around while inside a building.  Maybe they were going on the surface to have some fun in the sun.";
		m_iLevel = 4;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("SquirtGun");
		AddReaction("Agressive", 15, 0, 50, "squirtgun_angry", -1, 0, 1, ZGGame.Target_Torso, 0, 150, 1.2f);
		AddReaction("Passive", 85, 0, 50, "squirtgun_good", -1, 0, 1, ZGGame.Target_Torso, 0, 150, 1.2f);
		AddReaction("Neutral", 50, 0, 50, "squirtgun_middle", -1, 0, 1, ZGGame.Target_Torso, 0, 150, 1.2f);
	}

	public override void OnDoReaction(ZGReaction reaction)
	{
		// The boundary counts: a mood requirement of exactly 50 still forces the aggressive idle.
		if (reaction.m_fMoodRequirement <= 50)
			ZGGame.GetInstance().m_bForceAgressiveIdle = true;
	}
}
