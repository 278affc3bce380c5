/// <summary>
/// Shows the brow only while head health is above 0 and the head carries no pie, and runs the base
/// behaviour only when it is shown.
/// </summary>
[System.Serializable]
public class ZGMovieClipBrow : ZGMovieClipZombieType
{
	public override void ApplyZombiePart()
	{
		gameObject.active = ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iHealth > 0 && !ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_bHasPie;
		if (gameObject.active)
			base.ApplyZombiePart();
	}
}
