/*
 * Base for plain object items; its constructor tags the item's type as "Object".
 */
using System;

[System.Serializable]
public class ZGItemObject : ZGItem
{
    public ZGItemObject()
    {
        m_szType = "Object";
    }
}
