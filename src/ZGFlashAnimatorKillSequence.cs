/*
 * Animator whose Awake adds one clip, "killsequence": 180 Flash frames (6 s), on four tracks; the
 * blank last track only carries events, KillSequenceFading at frame 120 and KillSequenceEnded at
 * 180.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ZGFlashAnimatorKillSequence : DTFlashAnimator
{
	
	override public void  Awake()
	{
		base.Awake();
		// Shots at frames 40, 60 and 80 each tilt the pistol by -6 degrees, show pistolflash for
		// two frames and send PlayPistolSound.
		AddAnimation("killsequence", new UnityScript.Lang.Array(new object[] {180, "0,black,0,0,0,1,1,0|120,black,0,0,0,1,1,0|160,black,0,0,0,1,1,100|180,black,0,0,0,1,1,100", "0,,0,0,0,1,1,100|40,pistolflash,0,40,0,1,1,100|42,,0,0,0,1,1,100|60,pistolflash,0,40,0,1,1,100|62,,0,0,0,1,1,100|80,pistolflash,0,40,0,1,1,100|82,,0,0,0,1,1,100", "0,pistol,0,-400,0,1,1,100|20,pistol,0,-120,0,1,1,100|40,pistol,0,-100,-6,1,1,100|44,pistol,0,-120,0,1,1,100|60,pistol,0,-100,-6,1,1,100|64,pistol,0,-120,0,1,1,100|80,pistol,0,-100,-6,1,1,100|84,pistol,0,-120,0,1,1,100|120,pistol,0,-250,10,1,1,100|150,pistol,0,-400,15,1,1,100", "0,,0,0,0,1,1,100|40,,0,0,0,1,1,100,PlayPistolSound|60,,0,0,0,1,1,100,PlayPistolSound|80,,0,0,0,1,1,100,PlayPistolSound|120,,0,0,0,1,1,100,KillSequenceFading|180,,0,0,0,1,1,100,KillSequenceEnded"}));
	}
}
