/// <summary>
/// Base for weapons: sets the item type to "Weapon" and m_iMinMood to -1, and provides an empty
/// DoWeaponImpact for subclasses to override.
/// </summary>
[System.Serializable]
public class ZGItemWeapon : ZGItem
{
	public int m_iMinMood;

	public ZGItemWeapon()
	{
		m_iMinMood = -1;
		m_szType = "Weapon";
	}

	public virtual void DoWeaponImpact(int iTarget)
	{
	}
}
