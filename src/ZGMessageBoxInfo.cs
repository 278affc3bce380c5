/// <summary>
/// Holds a message box's title, message and points, each typed as object.
/// </summary>
[System.Serializable]
public class ZGMessageBoxInfo
{
	public object m_szTitle;
	public object m_szMessage;
	public object m_szPoints;
}
