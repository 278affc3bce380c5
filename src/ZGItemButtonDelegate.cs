/*
 * Forwards pointer input to the owner button: press calls OnButtonDown, release or tap OnButtonUp,
 * move-off, release-off or drag OnButtonMove; other events do nothing. SetOwner must run before
 * input.
 */
using UnityEngine;

[System.Serializable]
public class ZGItemButtonDelegate
{
	private ZGItemButton m_Owner;
	
	public virtual void SetOwner(ZGItemButton owner)
	{
		m_Owner = owner;
	}
	
	public virtual void OnInput(ref POINTER_INFO ptr)
	{
		switch (ptr.evt)
		{
			case POINTER_INFO.INPUT_EVENT.PRESS:
				m_Owner.OnButtonDown();
				break;
			case POINTER_INFO.INPUT_EVENT.RELEASE:
			case POINTER_INFO.INPUT_EVENT.TAP:
				m_Owner.OnButtonUp();
				break;
			case POINTER_INFO.INPUT_EVENT.MOVE_OFF:
			case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
			case POINTER_INFO.INPUT_EVENT.DRAG:
				m_Owner.OnButtonMove();
				break;
		}
	}
}
