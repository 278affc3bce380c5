/*
 * Holds one reaction's data: mood, humanity and hunger requirements and modifiers, extra
 * requirements, an animation name, a hint, a target and zoom settings.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class ZGReaction
{
	public string	m_szName;
	
	// Emotion
	public float	m_fMoodRequirement;
	public float	m_fHumanityRequirement;
	public float	m_fHungerRequirement;
	
	public UnityScript.Lang.Array		m_ReactionRequirements;
	
	public string	m_szAnim;
	public float	m_fMoodModifier;
	public float	m_fHumanityModifier;
	public float	m_fHungerModifier;
	
	public string	m_szAdvancedHint;
	public int 		m_iTarget;			//where will reaction happen on/near zombie
	public float	m_fZoomPosX;
	public float	m_fZoomPosY;
	public float	m_fZoomMagnitude;

	public ZGReaction()
	{
		m_szName				= string.Empty;
		// Extra requirements start as an empty array, not null.
		m_ReactionRequirements	= new UnityScript.Lang.Array();
		
		// Reactions target the item unless set otherwise.
		m_iTarget		= ZGGame.Target_Item;
		
		m_fZoomPosY		= 100.0f;
		m_fZoomMagnitude	= 1.2f;
	}
}
