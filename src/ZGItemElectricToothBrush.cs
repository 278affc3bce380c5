/*
 * Sets up the electric toothbrush as a level-3 object with three mood reactions and one advanced
 * reaction. Using it requires a working left arm.
 */
using System;

[System.Serializable]
public class ZGItemElectricToothBrush : ZGItemObject
{
	public ZGItemElectricToothBrush()
	{
		m_szName = "ElectricToothBrush";
		// The embedded newline splits the display name over two lines, while m_szName stays a
		// single word.
		m_szActualName = "Tooth\nBrush";
		m_szDescription = "An electric tooth brush I got from the one of the living quarters.";
		m_iLevel = 3;
		m_iUnlockCost = 50 * m_iLevel;
		m_iResearchCost1 = 100 * m_iLevel;
		m_iResearchCost2 = 250 * m_iLevel;
		SetIcon("ToothBrush");
		AddReaction("Agressive", 25f, 25f, 50f, "toothbrush_angry", -1f, 2f, 0f);
		AddReaction("Passive", 75f, 25f, 50f, "toothbrush_good", 0f, 2f, 1f);
		AddReaction("Neutral", 50f, 0.0f, 50f, "toothbrush_middle", 0f, 2f, 0f);
		// Each prerequisite string pairs an item name with a reaction name, as in Apple_Advanced.
		CreateAdvancedReaction("Advanced", "The specimen must have calmly tasted 3 sweet products to make its hygiene behaviour re-emerge.", 89f, 75f, 25f, new UnityScript.Lang.Array(new object[] { "Apple_Advanced", "ChocolateBar_Passive", "Lollipop_Advanced" }), "toothbrush_adv", 0f, 3f, 1f);
	}

	/// <summary>
	/// The right arm is never checked; only a left arm with zero health blocks a reaction.
	/// </summary>
	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		if (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth == 0)
		{
			return false;
		}

		return true;
	}
}
