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
		Quaternion rotation		= transform.localRotation;
		rotation.z				= rotation.z + m_fSpeed * Time.deltaTime;
		transform.localRotation	= rotation;
	}
}
