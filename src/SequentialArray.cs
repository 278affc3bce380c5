/*
 * Returns added values in order, wrapping to the first after the last; with values A, B, calls
 * give A, B, A.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SequentialArray {
	
	UnityScript.Lang.Array m_Values = new UnityScript.Lang.Array();
	int m_iIndex;
	
	public virtual void AddValue (object value) {
		m_Values.Add(value);
	}
	
	public virtual object GetValue () {
		if (m_Values.Count == 0) {
			return null;
		}
		
		object value = m_Values[m_iIndex];
		m_iIndex = (m_iIndex + 1) % m_Values.Count;
		return value;
	}
}
