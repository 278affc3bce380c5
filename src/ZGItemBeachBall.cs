/*
 * Beach ball weapon left at the default level 1 (unlock 50, research 100 and 250), with three
 * reactions that all target the head.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable()]
public class ZGItemBeachBall : ZGItemWeapon
{
	public ZGItemBeachBall()
	{
		m_szName = "BeachBall";
		m_szActualName = "Beach\nBall";
		m_szDescription = "A simple beach ball.  I found it in one of the offices...yeah...I guess that desk clerk was longing for a vacation.";
		m_iUnlockCost = (50 * m_iLevel);
		m_iResearchCost1 = (100 * m_iLevel);
		m_iResearchCost2 = (250 * m_iLevel);
		SetIcon("BeachBall");
		AddReaction("Agressive", 45, 0, 50, "beachball_angry", -1, 0, 1, ZGGame.Target_Head);
		AddReaction("Passive", 55, 0, 50, "beachball_good", -1, 0, 1, ZGGame.Target_Head);
		AddReaction("Neutral", 50, 0, 50, "beachball_middle", -1, 0, 1, ZGGame.Target_Head);
	}
	
	/// <summary>
	/// Agressive (45) and Neutral (50) force the aggressive idle; Passive, at 55, does not.
	/// </summary>
	public override void OnDoReaction(ZGReaction reaction)
	{
		if (!(reaction.m_fMoodRequirement > 50))
		{
			ZGGame.GetInstance().m_bForceAgressiveIdle = true;
		}
	}
	
	/// <summary>
	/// Every impact fetches the beach ball sound from the game's current sound container, so that
	/// container must hold a ZGSoundContainerBeachBall component.
	/// </summary>
	public override void DoWeaponImpact(int iTarget)
	{
		ZGSoundContainerBeachBall container = ((ZGSoundContainerBeachBall)m_Game.m_SoundContainer.GetComponent(typeof(ZGSoundContainerBeachBall)));
		m_Game.PlayItemSound(container.m_BeachBallSound);
	}
	
	/// <summary>
	/// Only Agressive, the one reaction with a mood requirement under 50, needs the left arm.
	/// </summary>
	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		if (!(reaction.m_fMoodRequirement >= 50) && ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0)
		{
			return false;
		}
		return true;
	}
}
