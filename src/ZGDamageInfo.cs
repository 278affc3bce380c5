/*
 * Tracks damage on one target: health starting at 100, counters of hits by weapon kind, and four
 * yes/no flags. GetSaveObject flattens the state into a 12-entry array in a fixed order, with
 * booleans stored as 1 or 0. LoadSaveObject reads it back in that same order, so the two methods
 * must change together. Damage lowers health, clamped at zero, and reports only the hit that
 * reaches zero.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ZGDamageInfo
{
	public int m_iHealth;
	public bool m_bRippedOff;
	public int m_iBullets;
	public int m_iMGBursts;
	public int m_iRifleShots;
	public int m_iShotgunShots;
	public int m_iArrows;
	public int m_iNails;
	public int m_iSlashes;
	public bool m_bHasEgg;
	public bool m_bHasPie;
	public bool m_bDrilled;
	
	public ZGDamageInfo()
	{
		// Only health needs setting; the other fields already default to 0 or false, matching
		// Reset.
		m_iHealth = 100;
	}
	
	virtual public void  Reset()
	{
		m_iHealth = 100;
		m_iBullets = 0;
		m_iMGBursts = 0;
		m_iRifleShots = 0;
		m_iShotgunShots = 0;
		m_iArrows = 0;
		m_iNails = 0;
		m_iSlashes = 0;
		m_bHasEgg = false;
		m_bHasPie = false;
		m_bRippedOff = false;
		m_bDrilled = false;
		return;
	}
	
	/// <summary>
	/// Layout: index 0 is health and 1 is ripped off. Indices 2 to 8 are bullets, MG bursts, rifle
	/// shots, shotgun shots, arrows, nails and slashes. Indices 9 to 11 are egg, pie and drilled.
	/// </summary>
	virtual public UnityScript.Lang.Array  GetSaveObject()
	{
		UnityScript.Lang.Array arr;
		arr = new UnityScript.Lang.Array();
		arr.Add(m_iHealth);
		if (m_bRippedOff)
		{
			arr.Add(1);
		}
		else
		{
			arr.Add(0);
		}
		arr.Add(m_iBullets);
		arr.Add(m_iMGBursts);
		arr.Add(m_iRifleShots);
		arr.Add(m_iShotgunShots);
		arr.Add(m_iArrows);
		arr.Add(m_iNails);
		arr.Add(m_iSlashes);
		if (m_bHasEgg)
		{
			arr.Add(1);
		}
		else
		{
			arr.Add(0);
		}
		if (m_bHasPie)
		{
			arr.Add(1);
		}
		else
		{
			arr.Add(0);
		}
		if (m_bDrilled)
		{
			arr.Add(1);
		}
		else
		{
			arr.Add(0);
		}
		return arr;
	}
	
	/// <summary>
	/// Reads entries sequentially from index 0 and needs at least 12 of them. A flag becomes true
	/// only when its entry equals 1.
	/// </summary>
	virtual public void  LoadSaveObject( UnityScript.Lang.Array saveObject )
	{
		int iIndex;
		iIndex = 0;
		this.m_iHealth = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(saveObject[iIndex++]);
		this.m_bRippedOff = Boo.Lang.Runtime.RuntimeServices.EqualityOperator(saveObject[iIndex++], 1);
		this.m_iBullets = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(saveObject[iIndex++]);
		this.m_iMGBursts = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(saveObject[iIndex++]);
		this.m_iRifleShots = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(saveObject[iIndex++]);
		this.m_iShotgunShots = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(saveObject[iIndex++]);
		this.m_iArrows = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(saveObject[iIndex++]);
		this.m_iNails = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(saveObject[iIndex++]);
		this.m_iSlashes = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(saveObject[iIndex++]);
		this.m_bHasEgg = Boo.Lang.Runtime.RuntimeServices.EqualityOperator(saveObject[iIndex++], 1);
		this.m_bHasPie = Boo.Lang.Runtime.RuntimeServices.EqualityOperator(saveObject[iIndex++], 1);
		this.m_bDrilled = Boo.Lang.Runtime.RuntimeServices.EqualityOperator(saveObject[iIndex++], 1);
		return;
	}
	
	/// <summary>
	/// Example: health 30 and damage 50 gives max(-20, 0) = 0, so it returns true. A later call
	/// finds health 0 and returns false without changing anything.
	/// </summary>
	virtual public bool  Damage( int iDamage )
	{
		if (this.m_iHealth > 0)
		{
			this.m_iHealth = UnityEngine.Mathf.Max(this.m_iHealth - iDamage, 0);
			return this.m_iHealth == 0;
		}
		return false;
	}
}
