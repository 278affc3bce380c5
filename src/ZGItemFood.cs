/// <summary>
/// Serves as the base for food items, tagging each subclass with the type "Food" at construction.
/// </summary>
[System.Serializable]
public class ZGItemFood : ZGItem
{
	public ZGItemFood()
	{
		m_szType = "Food";
	}
}
