/*
 * Base for zombie sprite parts: it caches the PackedSprite and calls ApplyZombiePart on enable, on
 * start and on each update while a game and its zombie exist.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ZGMovieClipZombiePart : DTMonoBehaviour
{
	protected PackedSprite m_Sprite = null;
	protected ZGGame m_Game;
	
	public override void Awake()
	{
		m_Sprite = GetComponent(typeof(PackedSprite)) as PackedSprite;
	}
	
	public override void Start()
	{
		if (m_Game != null && m_Game.m_Zombie != null)
		{
			ApplyZombiePart();
		}
	}
	
	public override void OnEnable()
	{
		// Start and Update rely on this reference, so before OnEnable sets it they do nothing.
		m_Game = ZGGame.GetInstance();
		
		if (m_Game != null && m_Game.m_Zombie != null)
		{
			ApplyZombiePart();
		}
	}
	
	public override void Update()
	{
		if (m_Game != null && m_Game.m_Zombie != null)
		{
			ApplyZombiePart();
		}
	}
	
	public virtual void ApplyZombiePart()
	{
	}
}
