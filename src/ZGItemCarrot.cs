/// <summary>
/// Defines the carrot as a food item with 6 ammo. OnDoReaction credits food and consumes ammo
/// depending on the reaction: the advanced reaction gives 0.5 pounds, a requirement below 50 gives
/// 0.2 pounds, and a requirement above 50 gives none. The arms check allows one-handed use except
/// for reactions above 50.
/// </summary>
[System.Serializable]
public class ZGItemCarrot : ZGItemFood
{
	public ZGItemCarrot():base()
	{
		m_szName = "Carrot";
		m_szActualName = "Carrot";
		m_szDescription = "Just a carrot.  It was in the kitchen storage.  It's gone a bit soft and rubber-ish with time but it's still usable.";
		m_iLevel = 3;
		SetAmmo(6);
		m_iRefillCost = 25*m_iLevel;
		m_iUnlockCost = 50*m_iLevel;
		m_iResearchCost1 = 100*m_iLevel;
		m_iResearchCost2 = 250*m_iLevel;
		
		SetIcon("Carrot");

		AddReaction("Agressive", 24, 7, 65, "carrot_angry", 0, 1, -1);
        AddReaction("Passive", 76, 9, 40, "carrot_good", 0, 2, 0);
        AddReaction("Neutral", 50, 0, 50, "carrot_middle", 0, 1, 1);
        CreateAdvancedReaction("Advanced", "The specimen must have passively handled a live bunny to imitate its eating technique.", 84, 38, 32, new UnityScript.Lang.Array("BunnyAlive_Passive"), "carrot_adv", 1, 2, -2);
	}
	
	public override void OnDoReaction(ZGReaction reaction)
	{
		// The advanced reaction is checked before the mood comparisons so it is handled by its own
		// rule.
		if(reaction==m_AdvancedReaction)
		{
			ZGPlayerInfo.GetInstance().m_fPoundsOfFoodFed+=0.5f;
			ConsumeAmmo();
		}
		else if(reaction.m_fMoodRequirement > 50)
		{
			// A requirement above 50 consumes ammo without adding pounds. Exactly 50 matches no
			// branch and consumes nothing.
			ConsumeAmmo();
		}
		else if(reaction.m_fMoodRequirement < 50)
		{
			ZGPlayerInfo.GetInstance().m_fPoundsOfFoodFed+=0.2f;
			ConsumeAmmo();
		}
	}
	
	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		// The right arm is always needed. The left arm is needed only for non-advanced reactions
		// whose m_fMoodRequirement is above 50.
		return ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth!=0 &&
			(reaction == m_AdvancedReaction || reaction.m_fMoodRequirement <= 50 || ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth != 0);
	}
}
