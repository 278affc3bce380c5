/*
 * Shows or hides each head decal from the head damage record on the player-info singleton. Flags
 * drive the drill, egg and pie decals, and counts of at least one drive the gun and arrow decals.
 * Nail and slash decals build up as their counts rise.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipDecalsHead : ZGMovieClipZombiePart
{
	public GameObject drill;
	public GameObject egg;
	public GameObject pie;
	public GameObject pistol;
	public GameObject machineguns;
	public GameObject rifle;
	public GameObject arrow;
	public GameObject nail1;
	public GameObject nail2;
	public GameObject nail3;
	public GameObject slash1;
	public GameObject slash2;
	public GameObject slash3;

	public override void ApplyZombiePart()
	{
		SetActiveRecursively(drill, ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_bDrilled);
		SetActiveRecursively(egg, ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_bHasEgg);
		SetActiveRecursively(pie, ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_bHasPie);
		SetActiveRecursively(pistol, ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iBullets >= 1);
		SetActiveRecursively(machineguns, ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iMGBursts >= 1);
		SetActiveRecursively(rifle, ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iRifleShots >= 1);
		SetActiveRecursively(arrow, ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iArrows >= 1);
		// Nails stack in order: with 2 nails, nail1 and nail2 show and nail3 stays hidden.
		SetActiveRecursively(nail1, ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iNails >= 1);
		SetActiveRecursively(nail2, ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iNails >= 2);
		SetActiveRecursively(nail3, ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iNails >= 3);
		// The slash order does not follow the names: slash2 shows from 1 slash, slash3 from 2 and
		// slash1 from 3. With 2 slashes, slash2 and slash3 show and slash1 stays hidden.
		SetActiveRecursively(slash1, ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iSlashes >= 3);
		SetActiveRecursively(slash2, ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iSlashes >= 1);
		SetActiveRecursively(slash3, ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iSlashes >= 2);
	}
}
