/*
 * Holds only an alpha value, which Unity does not serialize.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ZGUpdateMessage : MonoBehaviour
{
	[NonSerialized]
	public float m_fAlpha;
	
	//-------------------------------------------
}
