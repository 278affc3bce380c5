/*
 * Extends the named event with an event type; Init stores both, GetEventType returns the type.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DTFlashAnimationEvent : DTEvent {
	
	string m_szEventType;
	
	public virtual void Init (string szName, string szEventType) {
		Init(szName);
		m_szEventType = szEventType;
	}
	
	public virtual string GetEventType () {
		return m_szEventType;
	}
}
