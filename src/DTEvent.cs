/*
 * Holds an event name that Init sets and GetName returns.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DTEvent {
	
	string m_szName;
	
	public virtual void Init (string szName) {
		m_szName = szName;
	}
	
	public virtual string GetName () {
		return m_szName;
	}
}
