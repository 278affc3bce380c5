/// <summary>
/// Defines a level 2 object item with four reactions, and every one of them, the advanced one
/// included, needs the right arm to have health; the left arm is never checked. Level 2 makes the
/// unlock cost 100 and research 200 and 500.
/// </summary>
[System.Serializable]
public class ZGItemMic : ZGItemObject
{
	public ZGItemMic()
	{
		m_szName = "Mic";
		m_szActualName = "Microphone"; 
		m_szDescription = "A wireless karaoke microphone.  I found it in the entertainement area.  It's hard to believe they could take time off to enjoy karaoke while there were dead people walking in the same building.";
		m_iLevel = 2;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("Mic");

		AddReaction ("Agressive", 21,	21, 50, "mic_angry", 1,1,0);
		AddReaction ("Passive", 79,	21, 50, "mic_good", 1,2,0);
		AddReaction ("Neutral", 50,	0, 50, "mic_middle", 2, 1, 0);
		CreateAdvancedReaction ("Advanced", "", 85, 41, 50, null, "mic_adv", 3,2,0);
	}

	public override bool HasEnoughArmsForReaction ( ZGReaction reaction )
	{
		if (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth == 0)
		{
			return false;
		}
		else
		{
			return true;
		}
	}
}
