/*
 * Animator with three clips for the woodarm and woodflash parts: Aim slides the arm in to rest at
 * (180, -80) by frame 20, Fire kicks it while woodflash shows for frames 0 to 2, and Pull sends it
 * back out and sends WoodArmEnded at frame 20.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ZGFlashAnimatorWoodArm : DTFlashAnimator
{
	
	override public void  Awake()
	{
		base.Awake();
		AddAnimation("Aim", new UnityScript.Lang.Array(new object[] {60, "0,woodarm,420,-260,35,1,1,100|12,woodarm,190,-90,5,1,1,100|20,woodarm,180,-80,0,1,1,100|60,woodarm,180,-80,0,1,1,100"}));
		AddAnimation("Fire", new UnityScript.Lang.Array(new object[] {40, "0,woodflash,60,-40,0,1,1,100|2,woodflash,60,-40,0,1.4,1.4,60|3,,0,0,0,1,1,100", "0,woodarm,180,-80,0,1,1,100|2,woodarm,200,-60,-12,1,1,100|8,woodarm,180,-80,0,1,1,100|40,woodarm,180,-80,0,1,1,100"}));
		AddAnimation("Pull", new UnityScript.Lang.Array(new object[] {20, "0,woodarm,180,-80,0,1,1,100|20,woodarm,420,-260,35,1,1,100", "0,,0,0,0,1,1,100|20,,0,0,0,1,1,100,WoodArmEnded"}));
	}
}
