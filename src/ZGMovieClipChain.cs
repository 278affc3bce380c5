using System;
using UnityEngine;

[System.Serializable]
public class ZGMovieClipChain : ZGMovieClipZombiePart
{
	public override void ApplyZombiePart()
	{
		float returnValue;
		if (ZGGame.GetInstance().m_iMode != ZGGame.Mode_SelectZombie && transform.root.gameObject == ZGGame.GetInstance().m_ZombieContainer.gameObject)
			returnValue = Convert.ToSingle(1);
		else
			returnValue = Convert.ToSingle(0);
		float alpha = returnValue;
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
	}
}
