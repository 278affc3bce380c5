/// <summary>
/// Defines the chunk of meat as a food item with 10 ammo, whose reactions all feed the same way.
/// Every reaction, advanced included, adds 0.5 pounds fed and consumes ammo, and needs only the
/// right arm.
/// </summary>
[System.Serializable]
public class ZGItemChunkOfMeat : ZGItemFood
{
	public ZGItemChunkOfMeat():base()
	{
		m_szName = "ChunkOfMeat";
		m_szActualName = "Chunk\nof Meat";
		m_szDescription = "A small chunk of meat.  This seem to be a pretty typical meal for zombies.  I got those in the meat freezer down in the kitchen storage.";
		SetAmmo(10);
		// m_iLevel is not assigned in this constructor, so the refill and other costs use the base
		// constructor's value.
		m_iRefillCost = 25*m_iLevel;
		
		m_iUnlockCost = 50*m_iLevel;
		m_iResearchCost1 = 100*m_iLevel;
		m_iResearchCost2 = 250*m_iLevel;
		
		SetIcon("ChunkOfMeat");
		
		AddReaction("Agressive", 38, 0, 50, "meatchunk_angry", 2, -1, -3 );
		AddReaction("Passive", 62, 0, 50, "meatchunk_good", 2, -1, -3 );
		AddReaction("Neutral", 50, 0, 50, "meatchunk_middle", 2, -1, -3);
		CreateAdvancedReaction( "Advanced", string.Empty, 76, 20, 35, null, "meatchunk_adv", 2, 1, -3 );
	}
	
	public override void OnDoReaction(ZGReaction reaction)
	{
		// There is no branching on the reaction: each use credits the same 0.5 pounds.
		ZGPlayerInfo.GetInstance().m_fPoundsOfFoodFed += 0.5f;
		ConsumeAmmo();
	}
	
	public override bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		// The left arm is never required.
		return ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth!=0;
	}
}
