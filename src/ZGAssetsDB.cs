/*
 * Keeps the inspector-assigned prefabs, voice objects, audio clips and sources in one object that
 * lives across scene loads. After Awake marks it persistent, Update instantiates one common zombie
 * prefab per frame far off-screen and parents it under this object. It collects the direct
 * children of each copy's "Parts" child into m_ZombieCommonParts. When every prefab in
 * m_ZombieCommonPrefabs has been instantiated, it sets the static ZGAssetsDBInfo.m_bDoneLoading
 * flag, and later frames do nothing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ZGAssetsDB : MonoBehaviour
{
	/// <summary>
	/// Not serialized, so it starts empty and is filled only at runtime by Update, in prefab order
	/// and then child order.
	/// </summary>
	[NonSerialized]
	public UnityScript.Lang.Array m_ZombieCommonParts = new UnityScript.Lang.Array();
	/// <summary>
	/// Processed one entry per frame in array order; its length decides when loading is finished.
	/// </summary>
	public Transform[] m_ZombieCommonPrefabs;
	public Transform m_MenuItemWeaponsPrefab;
	public Transform m_MenuItemFoodPrefab;
	public Transform m_MenuItemObjectsPrefab;
	public Transform m_MenuItemOptionsPrefab;
	public Transform m_MenuItemResearchPrefab;
	public Transform m_MenuItemResearchItemsPrefab;
	public Transform m_MenuItemResearchTechniquesPrefab;
	public Transform m_MenuItemResearchSpecimenPrefab;
	public Transform m_MenuItemResearchTapesPrefab;
	public Transform m_MenuItemResearchNotesPrefab;
	public Transform m_MenuItemDataPrefab;
	public Transform m_MenuItemObjectivesPrefab;
	public Transform m_MenuItemDataSpecimenPrefab;
	public Transform m_MenuItemDataLogsPrefab;
	public Transform m_MenuItemDataTapesPrefab;
	public Transform m_MenuItemDataNotesPrefab;
	public Transform m_MenuItemDataAchievementsPrefab;
	public Transform m_MenuItemDataStatsPrefab;
	public Transform m_MenuItemDataCreditsPrefab;
	public Transform m_MenuItemMenuPrefab;
	public Transform[] m_ItemIconPrefabs;
	public Transform m_ListItemPrefab;
	public Transform m_ListItemNoDelegatePrefab;
	public Transform m_ItemPanelPrefab;
	public Transform m_ItemSimplePanelPrefab;
	public Transform m_TechniqueLevelPanelPrefab;
	public Transform m_AmmoPanelPrefab;
	public Transform m_RefillPanelPrefab;
	public Transform m_SubtitleLinePrefab;
	public Transform[] m_ResearchLogs;
	public Transform[] m_AlphaTapes;
	public Transform m_PostShowingResultsVoice;
	public Transform m_PostKillSequenceVoice;
	public Transform m_AllNotEnoughPointsVoices;
	public Transform m_NoItemsToResearchVoice;
	public Transform m_AllItemsGottenVoice;
	public Transform m_NoTechniquesToResearchVoice;
	public Transform m_AllTechniquesGottenVoice;
	public Transform m_NoAlphaNoteYetVoice;
	public Transform m_NoAlphaTapeYetVoice;
	public Transform m_AllAlphaTapesGottenVoice;
	public Transform m_AllAlphaNotesGottenVoice;
	public Transform m_EnoughAlphaTapesForObjectivesVoice;
	public Transform m_EnoughAlphaNotesForObjectivesVoice;
	public Transform m_AllResearchCompletedVoices;
	public Transform m_CancelResearchVoice;
	public Transform m_AllNewItemUnlockedVoices;
	public Transform m_NewItemLevel1Voice;
	public Transform m_NewItemLevel2Voice;
	public Transform m_NewSpecimenResearch1Voice;
	public Transform m_NewSpecimenResearch2Voice;
	public Transform m_AllAlphaNoteVoices;
	public Transform m_HalfStarvationVoice;
	public Transform m_FullStarvationVoice;
	public Transform m_HalfOverFeedingVoice;
	public Transform m_FullOverFeedingVoice;
	public Transform m_HalfHumanityVoice;
	public Transform m_FullHumanityVoice;
	public Transform m_HalfAgressiveVoice;
	public Transform m_FullAgressiveVoice;
	public Transform m_HalfPassiveVoice;
	public Transform m_FullPassiveVoice;
	public Transform m_SelectNewZombieVoice;
	public Transform m_AllTechniqueResearchedVoices;
	public Transform m_NoSpecimenDataToResearchVoice;
	public Transform m_IncapacitatedZombieVoice;
	public Transform m_NoWeaponDuringShowingResultsVoice;
	public Transform m_MissingArmVoice;
	public Transform m_MissingJawVoice;
	public AudioClip[] m_AllSwingGruntVoices;
	public AudioClip m_ErrorSound;
	public AudioClip m_InterfaceSound;
	public AudioClip m_ChainLockSound;
	public AudioClip m_RecorderSwitchSound;
	public AudioClip m_NewReactionNormalSound;
	public AudioClip m_NewReactionPassiveSound;
	public AudioClip m_NewReactionAgressiveSound;
	public AudioClip m_NewReactionAdvancedSound;
	public AudioClip m_StartResearchSound;
	public AudioClip m_CancelResearchSound;
	public AudioClip m_ButtonSound;
	public AudioClip m_PageChangeSound;
	public AudioClip m_MessageBoxSound;
	public AudioClip m_UpdateMessageSound;
	public AudioClip m_UpdateNegative;
	public AudioClip m_UpdatePositive;
	public AudioClip[] m_AllPaperSounds;
	public AudioClip[] m_AllWritingSounds;
	public AudioClip[] m_AllMenuZombieSounds;
	public AudioClip[] m_AllStorageZombieSounds;
	public AudioClip m_PistolSound;
	public AudioClip m_PistolFallSound;
	public AudioClip m_PistolGrabSound;
	public AudioClip m_PistolCockSound;
	public AudioClip m_PistolEmptySound;
	public AudioClip m_WoodPistolSound;
	public AudioClip m_StickSound;
	public AudioClip m_ThrowSound;
	public AudioClip m_StickFallSound;
	public AudioClip m_AppleCrushSound;
	public AudioClip m_SquishSound;
	public AudioClip m_ObjectFallSound;
	public AudioClip m_NurfGunSound;
	public AudioClip m_SwingSound;
	public AudioClip m_BoneBreakSound;
	public AudioClip m_FleshHitSound;
	public AudioClip m_RadioFallSound;
	public AudioClip m_TeddyBearFallSound;
	public AudioSource m_TaserSound;
	public AudioClip m_ChainSound;
	public AudioClip m_FallSound;
	public AudioClip m_HardBreathingSound;
	public AudioClip[] m_AllMeatCrunchSounds;
	public AudioClip[] m_AllLimbRipSounds;
	public AudioClip[] m_AllImpressedVoices;
	public AudioClip[] m_AllApprovalVoices;
	public Transform[] m_AllMusicsNormal;
	public Transform[] m_AllMusicsPassive;
	public Transform[] m_AllMusicsAgressive;
	public Transform m_UpdateMessagePrefab;
	public AudioSource m_HardBreathingSoundSource;
	public AudioSource m_WindSoundSource;
	/// <summary>
	/// Index of the next prefab to instantiate. It starts at 0 and Update advances it once per
	/// frame until it equals the array length.
	/// </summary>
	int m_iCommonPrefab;
	
	/// <summary>
	/// Keeps this object alive across scene loads, together with the copies parented under it, so
	/// the collected parts stay valid.
	/// </summary>
	virtual public void  Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
		return;
	}
	
	/// <summary>
	/// Spreads the instantiation over frames. For example, with 3 prefabs, frames 1 to 3
	/// instantiate indices 0, 1 and 2. After the third, the index is 3, which equals the length, so
	/// the flag is set and later calls skip the block. Because the flag is static, setting it stops
	/// this work in every instance.
	/// </summary>
	virtual public void  Update()
	{
		if (!ZGAssetsDBInfo.m_bDoneLoading)
		{
			Transform commonPrefab;
			// The post-increment uses the current index and then advances it. The far-away
			// position keeps the copy out of view.
			commonPrefab = (UnityEngine.Transform) UnityEngine.Object.Instantiate(m_ZombieCommonPrefabs[m_iCommonPrefab++], new Vector3(-1000, -1000, 0), Quaternion.identity);
			// Parenting makes the copy a child of the persistent object, so it survives scene
			// loads with it.
			commonPrefab.parent = this.transform;
			Transform parts;
			parts = commonPrefab.Find("Parts");
			// Enumerating a Transform yields only its direct children, not deeper descendants.
			foreach (Transform part in parts)
			{
				m_ZombieCommonParts.Add(part);
			}
			// Checked after the increment, so the flag turns true on the same frame as the last
			// instantiation.
			if (m_iCommonPrefab == m_ZombieCommonPrefabs.Length)
			{
				ZGAssetsDBInfo.m_bDoneLoading = true;
			}
		}
		return;
	}
}


/// <summary>
/// Holds the loading flag as a static, so it can be read without a reference to the ZGAssetsDB
/// instance. It is false until the last common prefab has been processed.
/// </summary>
[Serializable]
public class ZGAssetsDBInfo
{
	[NonSerialized]
	public static bool m_bDoneLoading;
}
