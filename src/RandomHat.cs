/*
 * Draws random values without replacement: AddValue stores each value in the master list and the
 * hat, and each draw removes its pick from the hat.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RandomHat {
	
	UnityScript.Lang.Array m_Values = new UnityScript.Lang.Array();
	UnityScript.Lang.Array m_Hat = new UnityScript.Lang.Array();
	
	public virtual void AddValue (object value) {
		m_Values.Add(value);
		m_Hat.Add(value);
	}
	
	public virtual object GetRandomValue () {
		if (m_Values.Count == 0) {
			return null;
		}
		
		// Every value is drawn once before the hat is filled again
		if (m_Hat.Count == 0) {
			for (int i = 0; i < m_Values.Count; ++i) {
				m_Hat.Add(m_Values[i]);
			}
		}
		
		// The int overload excludes its maximum, giving an index from 0 to Count-1.
		int iIndex = Random.Range(0, m_Hat.Count);
		object value = m_Hat[iIndex];
		m_Hat.RemoveAt(iIndex);
		return value;
	}
}
