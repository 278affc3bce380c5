/*
 * Sets up the firecrackers as a level-5 object with five rounds of ammo, three mood reactions and
 * one advanced reaction. Every reaction uses one round of ammo.
 */
using System;

[System.Serializable]
public class ZGItemFireCrackers : ZGItemObject
{
	public ZGItemFireCrackers()
	{
		m_szName = "FireCrackers";
		m_szActualName = "Fire\nCrackers";
		m_szDescription = "A set of firecrackers I found in one of the labs.  I was surprised to find them in here...maybe they were doing sensory tests on the specimen...but then again, I'm doing pretty much the same thing.";
		m_iLevel = 5;
		SetAmmo(5);
		// Level 5 gives refill 125, unlock 250, research 500 and 1250.
		m_iRefillCost = 25 * m_iLevel;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("FireCrackers");
		AddReaction("Agressive", 25f, 0.0f, 50f, "firecrackers_angry", -3f, -1f, 0.0f);
		AddReaction("Passive", 75f, 0.0f, 50f, "firecrackers_good", -1f, -1f, 0.0f);
		AddReaction("Neutral", 50f, 0.0f, 50f, "firecrackers_middle", -2f, -1f, 0.0f);
		// The advanced reaction is unlocked by the two item_reaction names listed here,
		// BunnyAlive_Agressive and Lollipop_Passive.
		CreateAdvancedReaction("Advanced", "The specimen must have developed an agressive reflex with his legs to be able to handle the firecrackers properly.", 25f, 75f, 50f, new UnityScript.Lang.Array(new object[] { "BunnyAlive_Agressive", "Lollipop_Passive" }), "firecrackers_adv", 0f, 3f, 0f);
	}

	/// <summary>
	/// Unlike some other items, the advanced reaction uses ammo too, because there is no
	/// m_AdvancedReaction check here.
	/// </summary>
	public override void OnDoReaction(ZGReaction reaction)
	{
		ConsumeAmmo();
	}
}
