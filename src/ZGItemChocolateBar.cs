/// <summary>
/// Defines the chocolate bar as a food item with 4 ammo. OnDoReaction consumes ammo only for
/// non-advanced reactions whose m_fMoodRequirement is not 50, and adds 0.1 pounds only when that
/// requirement is above 50. Any reaction needs just the right arm.
/// </summary>
[System.Serializable]
public class ZGItemChocolateBar : ZGItemFood
{
	public ZGItemChocolateBar():base()
	{
		m_szName = "ChocolateBar";
		m_szActualName = "Chocolate\nBar";
		m_szDescription = "Some chocolate bars I found in one of the refrigerator in the east wing's living quarters.  I took one for myself and kept the others for the specimens.";
		m_iLevel = 5;
		SetAmmo(4);
		m_iRefillCost = 25*m_iLevel;
		m_iUnlockCost = 50*m_iLevel;
		m_iResearchCost1 = 100*m_iLevel;
		m_iResearchCost2 = 250*m_iLevel;
		
		SetIcon("ChocolateBar");
		
		AddReaction("Agressive", 6, 38, 82, "chocolate_angry", -1, 0, 2);
		AddReaction("Passive", 94, 72, 82, "chocolate_good", 1, 1, -1);
		AddReaction("Neutral", 50, 0, 50, "chocolate_middle", 0, 1, 1);
		CreateAdvancedReaction("Advanced", string.Empty, 93, 76, 18, null, "chocolate_adv", 1, 3, 0);
	}
	

	public override void OnDoReaction(ZGReaction reaction)
	{
		// The advanced reaction and a requirement of exactly 50 are excluded, so they leave ammo
		// and food stats unchanged.
		if(reaction!=m_AdvancedReaction && reaction.m_fMoodRequirement!=50)
		{			
			if(reaction.m_fMoodRequirement > 50)
				ZGPlayerInfo.GetInstance().m_fPoundsOfFoodFed += 0.1f;
			ConsumeAmmo();
		}
	}
	
	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		return ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth!=0;
	}
}
