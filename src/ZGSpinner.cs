/*
 * Rotates the object about its own z axis by m_fSpeed degrees per second, 1 by default.
 */
using System;
using UnityEngine;

[Serializable]
public class ZGSpinner : MonoBehaviour
{
	public float m_fSpeed;
	
	// -------------------------------------------
	
	public ZGSpinner()
	{
		m_fSpeed = 1;
	}
	
	// -------------------------------------------
	
	public virtual void Update ()
	{
		transform.Rotate(0, 0, m_fSpeed * Time.deltaTime);
	}
}
