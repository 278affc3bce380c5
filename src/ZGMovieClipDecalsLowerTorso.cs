/*
 * Shows the shotgun decal once the torso has taken at least one shotgun shot.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipDecalsLowerTorso : ZGMovieClipZombiePart
{
	public GameObject shotgun;
	
	public override void ApplyZombiePart()
	{
		SetActiveRecursively(shotgun, ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iShotgunShots >= 1);
	}
}
