/*
 * Base item data and behavior. An item holds its name, type, level, costs, ammo and a list of
 * reactions, plus at most one advanced reaction. Derived item constructors run after this
 * constructor, overwrite its defaults and register reactions through the AddReaction and
 * CreateAdvancedReaction overloads; when the target and zoom are omitted, these fill in a target
 * of item and a zoom of (0, 100, 1.2). Virtual hooks let a derived item act when a reaction starts
 * or ends, choose its animation, and refuse a reaction on music, arms or jaw grounds; the defaults
 * do nothing and allow everything.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
using Boo.Lang.Runtime;
using Array = UnityScript.Lang.Array;
[Serializable()]
public class ZGItem : ScriptableObject
{
	public string m_szName;
	
	public string m_szType;
	
	public int m_iLevel;
	
	public string m_szActualName;
	
	public string m_szDescription;
	
	public int m_iReward;
	
	public int m_iUnlockCost;
	
	public int m_iResearchCost1;
	
	public int m_iResearchCost2;
	
	public int m_iRefillCost;
	
	public int m_iMaxAmmo;
	
	public int m_iAmmo;
	
	/// <summary>
	/// Ordinary reactions in the order they were added. The advanced reaction is kept separately in
	/// m_AdvancedReaction and is not in this list.
	/// </summary>
	public Array m_Reactions;
	
	public ZGReaction m_AdvancedReaction;
	
	public string m_szIcon;
	
	protected ZGGame m_Game;
	
	/// <summary>
	/// Defaults make an item level 1 with a reward of 20, an unlock cost of 50 and research costs
	/// of 100 and 250. An ammo value of -1 makes ConsumeAmmo do nothing. The game instance is
	/// captured here, at construction time.
	/// </summary>
	public ZGItem()
	{
		m_szName = string.Empty;
		m_szType = string.Empty;
		m_iLevel = 1;
		m_szActualName = string.Empty;
		m_szDescription = string.Empty;
		m_iReward = 20;
		m_iUnlockCost = 50;
		m_iResearchCost1 = 100;
		m_iResearchCost2 = 250;
		m_iMaxAmmo = -1;
		m_iAmmo = -1;
		m_Reactions = new Array();
		m_Game = ZGGame.GetInstance();
	}
	
	public virtual void SetIcon(string szIcon)
	{
		m_szIcon = szIcon;
	}
	
	public virtual void AddReaction(string szName, float fMoodRequirement, float fHumanityRequirement, float fHungerRequirement, string szAnim, float fMoodModifier, float fHumanityModifier, float fHungerModifier)
	{
		AddReaction(szName, fMoodRequirement, fHumanityRequirement, fHungerRequirement, szAnim, fMoodModifier, fHumanityModifier, fHungerModifier, ZGGame.Target_Item, 0, 100, 1.2f);
	}
	
	public virtual void AddReaction(string szName, float fMoodRequirement, float fHumanityRequirement, float fHungerRequirement, string szAnim, float fMoodModifier, float fHumanityModifier, float fHungerModifier, int iTarget)
	{
		AddReaction(szName, fMoodRequirement, fHumanityRequirement, fHungerRequirement, szAnim, fMoodModifier, fHumanityModifier, fHungerModifier, iTarget, 0, 100, 1.2f);
	}
	
	/// <summary>
	/// Plain reactions carry no reaction requirements. Every call appends, so adding the same name
	/// twice gives two entries.
	/// </summary>
	public virtual void AddReaction(string szName, float fMoodRequirement, float fHumanityRequirement, float fHungerRequirement, string szAnim, float fMoodModifier, float fHumanityModifier, float fHungerModifier, int iTarget, float fZoomPosX, float fZoomPosY, float fZoomMagnitude)
	{
		ZGReaction reaction = new ZGReaction();
		reaction.m_szName = szName;
		reaction.m_fMoodRequirement = fMoodRequirement;
		reaction.m_fHumanityRequirement = fHumanityRequirement;
		reaction.m_fHungerRequirement = fHungerRequirement;
		reaction.m_ReactionRequirements = null;
		reaction.m_szAnim = szAnim;
		reaction.m_fMoodModifier = fMoodModifier;
		reaction.m_fHumanityModifier = fHumanityModifier;
		reaction.m_fHungerModifier = fHungerModifier;
		reaction.m_iTarget = iTarget;
		reaction.m_fZoomPosX = fZoomPosX;
		reaction.m_fZoomPosY = fZoomPosY;
		reaction.m_fZoomMagnitude = fZoomMagnitude;
		m_Reactions.Add(reaction);
	}
	
	public virtual void CreateAdvancedReaction(string szName, string szAdvancedHint, float fMoodRequirement, float fHumanityRequirement, float fHungerRequirement, Array reactionRequirements, string szAnim, float fMoodModifier, float fHumanityModifier, float fHungerModifier)
	{
		CreateAdvancedReaction(szName, szAdvancedHint, fMoodRequirement, fHumanityRequirement, fHungerRequirement, reactionRequirements, szAnim, fMoodModifier, fHumanityModifier, fHungerModifier, ZGGame.Target_Item, 0, 100, 1.2f);
	}
	
	public virtual void CreateAdvancedReaction(string szName, string szAdvancedHint, float fMoodRequirement, float fHumanityRequirement, float fHungerRequirement, Array reactionRequirements, string szAnim, float fMoodModifier, float fHumanityModifier, float fHungerModifier, int iTarget)
	{
		CreateAdvancedReaction(szName, szAdvancedHint, fMoodRequirement, fHumanityRequirement, fHungerRequirement, reactionRequirements, szAnim, fMoodModifier, fHumanityModifier, fHungerModifier, iTarget, 0, 100, 1.2f);
	}
	
	/// <summary>
	/// Unlike AddReaction, this replaces m_AdvancedReaction instead of appending, so only the last
	/// advanced reaction created is kept. reactionRequirements may be null, as Apple passes it.
	/// </summary>
	public virtual void CreateAdvancedReaction(string szName, string szAdvancedHint, float fMoodRequirement, float fHumanityRequirement, float fHungerRequirement, Array reactionRequirements, string szAnim, float fMoodModifier, float fHumanityModifier, float fHungerModifier, int iTarget, float fZoomPosX, float fZoomPosY, float fZoomMagnitude)
	{
		ZGReaction reaction = new ZGReaction();
		reaction.m_szName = szName;
		reaction.m_szAdvancedHint = szAdvancedHint;
		reaction.m_fMoodRequirement = fMoodRequirement;
		reaction.m_fHumanityRequirement = fHumanityRequirement;
		reaction.m_fHungerRequirement = fHungerRequirement;
		reaction.m_ReactionRequirements = reactionRequirements;
		reaction.m_szAnim = szAnim;
		reaction.m_fMoodModifier = fMoodModifier;
		reaction.m_fHumanityModifier = fHumanityModifier;
		reaction.m_fHungerModifier = fHungerModifier;
		reaction.m_iTarget = iTarget;
		reaction.m_fZoomPosX = fZoomPosX;
		reaction.m_fZoomPosY = fZoomPosY;
		reaction.m_fZoomMagnitude = fZoomMagnitude;
		m_AdvancedReaction = reaction;
	}
	
	public virtual void OnDoReaction(ZGReaction reaction)
	{
	}
	
	public virtual void OnEndReaction(ZGReaction reaction)
	{
	}
	
	public virtual string GetReactionAnim(ZGReaction reaction)
	{
		return reaction.m_szAnim;
	}
	
	/// <summary>
	/// Sets both the maximum and the current ammo, so a derived constructor's SetAmmo(8) gives 8 of
	/// 8.
	/// </summary>
	public virtual void SetAmmo(int iAmmo)
	{
		m_iMaxAmmo = iAmmo;
		m_iAmmo = iAmmo;
	}
	
	/// <summary>
	/// Decrements the count and saves it to player info under m_szName, clamped so that 1 becomes 0
	/// and 0 stays 0. Items still at -1 are left unchanged and nothing is saved.
	/// </summary>
	public virtual void ConsumeAmmo()
	{
		if (m_iAmmo != -1)
		{
			m_iAmmo = Mathf.Max(m_iAmmo - 1, 0);
			ZGPlayerInfo.GetInstance().SetItemAmmo(m_szName, m_iAmmo);
		}
	}
	
	/// <summary>
	/// All three capability checks default to true. The derived items shown override them to refuse
	/// a reaction when a needed body part has zero health.
	/// </summary>
	public virtual bool CanPlayMusicForReaction(ZGReaction reaction)
	{
		return true;
	}
	
	public virtual bool HasEnoughArmsForReaction(ZGReaction reaction)
	{
		return true;
	}
	
	public virtual bool HasJawForReaction(ZGReaction reaction)
	{
		return true;
	}
}
