/*
 * Base behaviour with empty Unity hooks to override, a named listener registry, and activation and
 * material helpers. DispatchEvent calls OnEvent on each listener filed under the event's GetName,
 * in the order AddEventListener added them, duplicates included.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DTMonoBehaviour : MonoBehaviour {
	
	System.Collections.Hashtable m_EventListeners = new System.Collections.Hashtable();
	
	public virtual void Awake () {
	}
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	public virtual void OnEnable () {
	}
	
	public virtual void OnEvent (DTEvent e) {
	}
	
	public virtual void AddEventListener (string szName, DTMonoBehaviour listener) {
		if (!m_EventListeners.ContainsKey(szName)) {
			m_EventListeners[szName] = new UnityScript.Lang.Array();
		}
		(m_EventListeners[szName] as UnityScript.Lang.Array).Add(listener);
	}
	
	public virtual void DispatchEvent (DTEvent e) {
		// An unregistered name reads as null from the Hashtable, so nothing is called.
		UnityScript.Lang.Array listeners = m_EventListeners[e.GetName()] as UnityScript.Lang.Array;
		if (listeners != null) {
			for (int i = 0; i < listeners.Count; ++i) {
				DTMonoBehaviour listener = listeners[i] as DTMonoBehaviour;
				listener.OnEvent(e);
			}
		}
	}
	
	public virtual void SetActiveRecursively (GameObject go, bool bActive) {
		// Skips null or destroyed objects and those already in the wanted state.
		if (go && go.active != bActive) {
			go.SetActiveRecursively(bActive);
		}
	}
	
	public virtual void TryDestroyMaterialRecursively (Transform t) {
		if (t.renderer) {
			Object.Destroy(t.renderer.material);
		}
		foreach (Transform child in t) {
			TryDestroyMaterialRecursively(child);
		}
	}
}
