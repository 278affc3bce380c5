/*
 * Shows an animated row of dots while the AssetsDB scene loads additively, then starts loading the
 * Game scene. Start begins the AssetsDB load; each Update redraws the dots and checks whether that
 * load is done and ZGAssetsDBInfo reports finished loading.
 */
using System;
using UnityEngine;

[Serializable]
public class ZGPreloader : MonoBehaviour
{
	public SpriteText m_Label;
	
	private float m_fDots;
	private AsyncOperation m_LoadAssetsDBOperation;
	
	//----------------------------------

    private float m_fAlpha;
    
    bool m_bLoading;
    
    public ZGPreloader()
    {
		m_bLoading	= true;
    }
    
    //-------------------------------
	
	public virtual void Start ()
	{
		m_LoadAssetsDBOperation = Application.LoadLevelAdditiveAsync("AssetsDB");
	}
	
	//-------------------------------
	
	public virtual void Update ()
	{
		m_fDots += Time.deltaTime * 8.0f;
		
		// Dots advance 8 per second and wrap at 13, so m_fDots of 14.5 floors to 14 and shows 1
		// dot.
		int iNumberDots = Mathf.FloorToInt(m_fDots) % 13;
		
		m_Label.Text = string.Empty;
		for (int i = 0; i < iNumberDots; i++)
		{
			m_Label.Text += ". ";
		}
		
		if (m_bLoading && IsAssetsDBLoaded() && ZGAssetsDBInfo.m_bDoneLoading)
		{
			Application.LoadLevelAsync("Game");
			
			// Clearing the flag keeps later frames from requesting Game again.
			m_bLoading = false;
		}
	}
	
	//-------------------------------
	
	public virtual bool IsAssetsDBLoaded ()
	{
		return m_LoadAssetsDBOperation != null && m_LoadAssetsDBOperation.isDone;
	}
}
