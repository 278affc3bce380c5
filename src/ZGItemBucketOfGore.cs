/// <summary>
/// Defines the meat bucket as a food item with 15 ammo, whose reactions feed pounds of food and use
/// up ammo. Cheaper moods use more ammo: OnDoReaction decides how much to consume and how much food
/// to credit from the reaction chosen. Every reaction needs both arms.
/// </summary>
[System.Serializable]
public class ZGItemBucketOfGore : ZGItemFood
{
	public ZGItemBucketOfGore():base()
	{
		m_szName = "BucketOfGore";
		m_szActualName = "Meat\nBucket";
		m_szDescription = "A bucket filled with chunks of meat.  I bet it's a delight to the specimens.  I won't say what I put in there...let's just say that there's a lot of zombie food around here.";
		// Level 3 gives refill 75, unlock 150, research 300 and 750. These are computed after
		// m_iLevel is set.
		m_iLevel = 3;
		SetAmmo(15);
		m_iRefillCost = 25*m_iLevel;
		m_iUnlockCost = 50*m_iLevel;
		m_iResearchCost1 = 100*m_iLevel;
		m_iResearchCost2 = 250*m_iLevel;
		
		SetIcon("MeatBucket");
		
		AddReaction("Agressive", 5, 0, 85, "meatbucket_angry", -1, -1, -1);
		AddReaction("Passive", 95, 35, 50, "meatbucket_good", 2, 0, -2);
		AddReaction("Neutral", 50, 0, 50, "meatbucket_middle", 2, -1, -3);
		CreateAdvancedReaction( "Advanced", "The specimen must have passively experienced the fork's piercing tip.", 87, 89, 65, new UnityScript.Lang.Array("Fork_Passive"), "meatbucket_adv", 0, 3, -2 );
	}
	
	public override void OnDoReaction(ZGReaction reaction)
	{
		// The advanced reaction is tested first, so its own mood value never sends it into the
		// branches below.
		if(reaction==m_AdvancedReaction)
		{
			ZGPlayerInfo.GetInstance().m_fPoundsOfFoodFed += 0.5f;
			ConsumeAmmo();
		}
		else if(reaction.m_fMoodRequirement < 50)
		{
			// Reactions with m_fMoodRequirement below 50 credit 2 pounds and consume four ammo, so
			// 15 ammo covers three such uses plus a remainder.
			ZGPlayerInfo.GetInstance().m_fPoundsOfFoodFed += 2;
			ConsumeAmmo();
			ConsumeAmmo();
			ConsumeAmmo();
			ConsumeAmmo();
		}
		else if(reaction.m_fMoodRequirement > 50)
		{
			ZGPlayerInfo.GetInstance().m_fPoundsOfFoodFed += 0.5f;
			ConsumeAmmo();
		}
		else
		{
			// This branch is reached only when m_fMoodRequirement is exactly 50; it credits 1
			// pound for two ammo.
			ZGPlayerInfo.GetInstance().m_fPoundsOfFoodFed += 1;
			ConsumeAmmo();
			ConsumeAmmo();
		}
	}
	
	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		// Both arms must have nonzero health for any reaction, whatever its mood requirement.
		return ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth!=0 && ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth!=0;
	}
}
