/*
 * Turns presses on an item list entry into either a tap, which selects the item, or a hold, which
 * reports it as held. Down records the time, Update fires the hold once HoldDelay has passed, and
 * Up fires the tap only if the hold has not already fired. Moving cancels both.
 */
using UnityEngine;

[System.Serializable]
public class ZGItemButton : MonoBehaviour
{
	[System.NonSerialized]
	public static float HoldDelay = 0.5f;
	
	private UIListItemContainer m_ItemContainer;

	private ZGItemButtonDelegate m_Delegate;
	private float m_fTime;
	private bool m_bIsDown;
	
	public void Awake()
	{
		// The list item container is expected on the same GameObject. Its Data is read later as
		// the ZGItem to report.
		m_ItemContainer = GetComponent(typeof(UIListItemContainer)) as UIListItemContainer;
		m_Delegate = new ZGItemButtonDelegate();
		m_Delegate.SetOwner(this);
		m_ItemContainer.AddInputDelegate( new EZInputDelegate(m_Delegate.OnInput) );
	}
	
	public void OnButtonDown()
	{
		m_fTime = Time.time;
		m_bIsDown = true;
	}
	
	public void OnButtonUp()
	{
		if(m_bIsDown)
		{
			m_bIsDown = false;
			// For example, down at 2.0 s and up at 2.3 s gives 0.3 < 0.5, so the item is selected.
			if(Time.time-m_fTime < HoldDelay)
			{
				ZGItem data = m_ItemContainer.Data as ZGItem;
				ZGGame.GetInstance().OnItemSelected( data );
			}
		}
	}
	
	public void OnButtonMove()
	{
		m_bIsDown = false;
	}

	public void Update()
	{
		if(m_bIsDown && Time.time-m_fTime >= HoldDelay)
		{
			ZGItem data = m_ItemContainer.Data as ZGItem;
			ZGGame.GetInstance().OnItemHeld( data );
			// Clearing the flag makes the hold fire only once and makes the later OnButtonUp skip
			// the tap.
			m_bIsDown = false;
		}
	}
}
