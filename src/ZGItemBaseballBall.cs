/*
 * Baseball weapon at level 2 (unlock 100, research 200 and 500). Its three reactions all target
 * the head at the default zoom, with a mood modifier of -1 and a hunger modifier of 1. Any
 * reaction forces the aggressive idle.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
[Serializable()]
public class ZGItemBaseballBall : ZGItemWeapon
{
	public ZGItemBaseballBall()
	{
		m_szName = "BaseballBall";
		m_szActualName = "Baseballs";
		m_szDescription = "A couple baseballs that I found in one of the private lockers down in the military section of the complex.";
		m_iLevel = 2;
		m_iUnlockCost = (50 * m_iLevel);
		m_iResearchCost1 = (100 * m_iLevel);
		m_iResearchCost2 = (250 * m_iLevel);
		SetIcon("Baseball");
		AddReaction("Agressive", 35, 0, 50, "baseball_angry", -1, 0, 1, ZGGame.Target_Head);
		AddReaction("Passive", 65, 0, 50, "baseball_good", -1, 0, 1, ZGGame.Target_Head);
		AddReaction("Neutral", 50, 0, 50, "baseball_middle", -1, 0, 1, ZGGame.Target_Head);
	}
	
	public override void OnDoReaction(ZGReaction reaction)
	{
		ZGGame.GetInstance().m_bForceAgressiveIdle = true;
	}
}
