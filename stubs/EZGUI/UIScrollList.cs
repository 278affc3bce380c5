// Plain stand-in for EZ GUI's (AnBSoft) UIScrollList, written from the game's callers.
// Host-facing: Tap(i), PressItem(i) / ReleaseItem(i) (a hold: the host runs frames between them), ItemAt(i);
// they return false when the input was ignored (input blocked or the list not active).
using System.Collections.Generic;
using UnityEngine;

public class UIScrollList : MonoBehaviour
{
    public MonoBehaviour scriptWithMethodToInvoke;
    public string methodToInvoke = "";

    [System.NonSerialized] List<IUIListObject> m_Items = new List<IUIListObject>();
    float m_fScrollPosition;

    public IUIObject SelectedItem;
    public IUIObject LastClickedControl;

    public int Count { get { return m_Items.Count; } }

    public float ScrollPosition
    {
        get { return m_fScrollPosition; }
        set { m_fScrollPosition = Mathf.Clamp(value, 0f, 1f); }
    }

    public void ScrollListTo(float pos) { ScrollPosition = pos; }

    // Keeps the item's list object (a UIListItemContainer is added when it has none) and parents it under the list.
    public void AddItem(GameObject go)
    {
        IUIListObject item = go.GetComponent(typeof(UIListItemContainer)) as IUIListObject;
        if (item == null) item = (IUIListObject)go.AddComponent(typeof(UIListItemContainer));
        go.transform.parent = transform;
        m_Items.Add(item);
    }

    public GameObject ItemAt(int index) { return m_Items[index].gameObject; }

    public void ClearList(bool destroy)
    {
        if (destroy)
            foreach (IUIListObject item in m_Items)
                if (item is Object && (Object)item) Object.Destroy(item.gameObject);
        m_Items.Clear();
        SelectedItem = null;
    }

    // The item `index` gets the event, and becomes the selected and last clicked one; false when input is not taken.
    bool Send(int index, POINTER_INFO.INPUT_EVENT evt)
    {
        IUIListObject item = m_Items[index];
        if (!ControlBase.TakesInput(gameObject)) return false;
        SelectedItem = item;
        LastClickedControl = item;
        ControlBase control = item as ControlBase;
        if (control) control.SendInput(evt);
        return true;
    }

    // HOST: a finger goes down on item `index`.
    public bool PressItem(int index)
    {
        return Send(index, POINTER_INFO.INPUT_EVENT.PRESS);
    }

    // HOST: the finger comes up on item `index`: the item gets RELEASE, then the list calls its method.
    public bool ReleaseItem(int index)
    {
        if (!Send(index, POINTER_INFO.INPUT_EVENT.RELEASE)) return false;
        ControlBase.InvokeMethod(scriptWithMethodToInvoke, methodToInvoke);
        return true;
    }

    // HOST: a tap on item `index` (press and release in the same frame).
    public bool Tap(int index)
    {
        if (!PressItem(index)) return false;
        return ReleaseItem(index);
    }
}
