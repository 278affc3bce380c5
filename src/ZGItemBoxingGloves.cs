/*
 * Defines boxing gloves as a weapon item with three reactions that all aim at the torso. Using any
 * reaction forces the aggressive idle. A torso impact damages the jaw by 5, and if that damage
 * call returns true, the code plays a limb-rip sound and records the jaw-break kill type.
 */
using UnityEngine;

[System.Serializable]
public class ZGItemBoxingGloves : ZGItemWeapon
{
	public ZGItemBoxingGloves():base()
	{
		m_szName = "BoxingGloves";
		m_szActualName = "Boxing\nGloves";
		m_szDescription = "A pair of boxing gloves I found in a private locker.  I had to break the hinges to get to them.";
		// m_iLevel is set before the costs because each cost is scaled from it: 4 gives unlock
		// 200, research 400 and 1000.
		m_iLevel = 4;
		m_iUnlockCost = 50*m_iLevel;
		m_iResearchCost1 = 100*m_iLevel;
		m_iResearchCost2 = 250*m_iLevel;
		
		SetIcon("BoxingGloves");
		
		AddReaction("Agressive", 5, 0, 50, "boxinggloves_angry", -1, 0, 3, ZGGame.Target_Torso, 0, 250, 1.2f);
		AddReaction("Passive", 95, 0, 50, "boxinggloves_good", -2, 0, 2, ZGGame.Target_Torso, 0, 320, 1.71f);
		AddReaction("Neutral", 50, 0, 50, "boxinggloves_middle", -2, 0, 2, ZGGame.Target_Torso, 0, 320, 1.71f);
	}

	public override void OnDoReaction(ZGReaction reaction)
	{
		// No ammo is consumed here, so the gloves can be used any number of times.
		ZGGame.GetInstance().m_bForceAgressiveIdle = true;
	}
	
	public override void DoWeaponImpact(int iTarget)
	{
		if(iTarget==ZGGame.Target_Torso)
		{
			// The sound and kill type only happen on the impact where Damage(5) returns true, not
			// on every torso hit.
			if(ZGPlayerInfo.GetInstance().m_JawDamageInfo.Damage(5))
			{
				m_Game.m_bBreakingJaw = true;
				m_Game.PlayItemSound(m_Game.m_LimbRipSounds.GetValue() as AudioClip);
				ZGPlayerInfo.GetInstance().SeeKillType("BoxingGlovesJawBreak");
			}				
		}
	}

	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		// The right arm is never checked. Reactions with m_fMoodRequirement of 50 or more need no
		// left arm, while lower ones need the left arm to have health.
		return reaction.m_fMoodRequirement >= 50 || ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth!=0;
	}
}
