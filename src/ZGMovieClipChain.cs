/*
 * Makes the chain fully opaque only outside zombie-select mode and only when its root object is
 * the game's zombie container; otherwise it is fully transparent. The color is copied, changed and
 * written back because Color is a struct.
 */
using UnityEngine;

[System.Serializable]
public class ZGMovieClipChain : ZGMovieClipZombiePart
{
	public override void ApplyZombiePart()
	{
		float alpha;
		if (ZGGame.GetInstance().m_iMode != ZGGame.Mode_SelectZombie && transform.root.gameObject == ZGGame.GetInstance().m_ZombieContainer.gameObject)
			alpha = 1f;
		else
			alpha = 0f;
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
	}
}
