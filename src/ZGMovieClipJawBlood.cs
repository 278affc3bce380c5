/*
 * Shows the jaw blood effect while the game's m_bBreakingJaw flag is set.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipJawBlood : ZGMovieClipZombiePart
{
	public override void ApplyZombiePart()
	{
		SetActiveRecursively(gameObject, ZGGame.GetInstance().m_bBreakingJaw);
	}
}
