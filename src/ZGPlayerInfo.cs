/*
 * Keeps one shared player profile for the game: the zombie's state, unlocked items and techniques,
 * seen reactions and kill types, statistics, research progress, message and voice flags, audio
 * options and achievements. GetInstance creates the instance on first use, and Init calls Reset to
 * fill it with defaults. If no save exists yet, Init writes those defaults out at once.
 * SavePlayerInfo and LoadPlayerInfo copy every persisted field to and from PlayerPrefsX, using
 * each field's name as its key. Lists are kept in arrays that are saved, while the Hashtables used
 * for fast lookups are not saved; LoadPlayerInfo rebuilds them from the arrays after reading.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;
using Random = UnityEngine.Random;

/// <summary>
/// A ScriptableObject that holds all profile data in one place. Callers are expected to reach it
/// through GetInstance rather than creating their own.
/// </summary>
[Serializable]
public class ZGPlayerInfo : ScriptableObject
{
	/// <summary>
	/// Lazily created singleton. The implicit UnityEngine.Object bool test in GetInstance also
	/// treats a destroyed instance as missing and creates a new one.
	/// </summary>
	[NonSerialized]
	static ZGPlayerInfo m_Instance;
	
	// Zombie Info
	public int   m_iPoints;
	/// <summary>
	/// Index of the current zombie. Reset sets it to -1, and ResetZombie picks a random index from
	/// 0 up to ZGGame.NbZombies minus one.
	/// </summary>
	public int   m_iZombie;
	public int   m_iZombieBackground;
	public int   m_iSpecimenResearchLevel;
	public float m_fMood;		
	public float m_fHumanity;	
	public float m_fHunger;		
	
	// Items
	public Array m_Items;
	/// <summary>
	/// The four item arrays run in parallel and share one index per item: m_Items holds the name,
	/// the others hold its level, its ammo and a used flag (0 or 1). UnlockItem appends to all four
	/// together so their lengths stay equal.
	/// </summary>
	public Array m_ItemsLevel;
	public Array m_ItemsAmmo;
	public Array m_ItemsUsed;
	/// <summary>
	/// Maps an item name to its level, so GetItemLevel needs no linear search. It is not saved;
	/// FillItemsHash rebuilds it from m_Items and m_ItemsLevel.
	/// </summary>
	public Hashtable m_ItemsHash;
	
	// Techniques
	public Array m_Techniques;
	
	// Reactions
	public Array m_SeenReactions;
	/// <summary>
	/// Lookup mirror of m_SeenReactions, used by HasSeenReaction. It is rebuilt on load and not
	/// persisted.
	/// </summary>
	public Hashtable m_SeenReactionsHash;
	/// <summary>
	/// Flat list of pairs: the reaction name at an even index, followed by its use score as a
	/// decimal string at the next index. UseReaction and GetReactionUses both step through it two
	/// entries at a time.
	/// </summary>
	public Array m_UsedReactions;
	public Array m_SeenKillTypes;
	/// <summary>
	/// Lookup mirror of m_SeenKillTypes with true values. It is rebuilt on load by
	/// FillSeenKillTypesHash.
	/// </summary>
	public Hashtable m_SeenKillTypesHash;
	
	// Player stats
	public int   m_iStoryLevel;
	public int   m_iActions;
	public int   m_iReactions;
	public int   m_iTapes;
	public int   m_iTotalTapes;
	public int   m_iNotes;
	public int   m_iTotalNotes;
	public int   m_iTotalActions;
	public int   m_iTotalNormalReactions;
	public int   m_iTotalAgressiveReactions;
	public int   m_iTotalPassiveReactions;
	public int   m_iTotalAdvancedReactions;
	public int   m_iTotalRPEarned;
	public float  m_fPoundsOfFoodFed;
	public int   m_iBulletsShot;
	public int   m_iAnimalsKilled;
	public int   m_iSpecimensTerminated;
	public int   m_iNormalReactions;
	public int   m_iAgressiveReactions;
	public int   m_iPassiveReactions;
	public int   m_iAdvancedReactions;
	public int   m_iAppropriateItems;
	public int   m_iPreferredItems;
	public int   m_iFullResearchSpecimens;
	public int   m_iCutLimbs;
	
	// Damage Info Arrays
	public ZGDamageInfo m_HeadDamageInfo;
	public ZGDamageInfo m_JawDamageInfo;
	public ZGDamageInfo m_TorsoDamageInfo;
	public ZGDamageInfo m_LeftArmDamageInfo;
	public ZGDamageInfo m_RightArmDamageInfo;
	public ZGDamageInfo m_LeftLegDamageInfo;
	public ZGDamageInfo m_RightLegDamageInfo;
	
	// Research
	public int   		m_iResearchType;
	public String       m_szResearchName;
	public float        m_fResearchPercentage;
	public String       m_szResearchedItem;
	public int   		m_iResearchedTechnique;
	public int   		m_iResearchCost;
	
	// Options	
	public bool 		m_bHeardResearchCompletedVoice;
	public bool 		m_bShowingResults;
	public int 			m_iReactionsShown;
	public bool 		m_bSeenMaxRPMessage;
	public bool 		m_bSeenCheckObjectivesMessage;
	public bool 		m_bSeenItemInfoMessage;
	public bool 		m_bHeardHalfStarvationVoice;
	public bool 		m_bHeardFullStarvationVoice;
	public bool 		m_bHeardHalfOverFeedingVoice;
	public bool 		m_bHeardFullOverFeedingVoice;
	public bool 		m_bHeardHalfHumanityVoice;
	public bool 		m_bHeardFullHumanityVoice;
	public bool 		m_bHeardHalfAgressiveVoice;
	public bool 		m_bHeardFullAgressiveVoice;
	public bool 		m_bHeardHalfPassiveVoice;
	public bool 		m_bHeardFullPassiveVoice;
	
	public bool 		m_bMusic;	
	public bool 		m_bSound;	
	public bool 		m_bVoice;	
	public bool 		m_bSubtitles;	
	
	// Achievments
	public Array		m_completedAchievements;
	
	/// <summary>
	/// PlayerPrefs key whose presence marks that a save exists. Init tests for it, and
	/// SavePlayerInfo writes it first.
	/// </summary>
	[NonSerialized]
	static String SaveDataName = "ZombiegotchiBeta2";
	
	/// <summary>
	/// Reset runs first, so the fields always hold defaults. Saved values reach the fields only
	/// when LoadPlayerInfo is called. On a first run the defaults are saved right away, so a later
	/// LoadPlayerInfo finds every key.
	/// </summary>
	public virtual void Init()
	{
		Reset();
		if (!PlayerPrefs.HasKey(SaveDataName))
		{
			SavePlayerInfo();
		}		
	}
	
	/// <summary>
	/// Creates the instance on first call and runs Init on it once. Later calls return the same
	/// object.
	/// </summary>
	public static ZGPlayerInfo GetInstance()
	{
		if (!m_Instance) 
		{
			m_Instance = (ZGPlayerInfo)ScriptableObject.CreateInstance(typeof(ZGPlayerInfo));
			m_Instance.Init();
        } 
		return m_Instance;	
	}
	
	/// <summary>
	/// Restores every field to its starting value, replacing the arrays, Hashtables and damage
	/// objects with fresh ones. LoadPlayerInfo relies on this, because it loads into the damage
	/// objects created here instead of making new ones.
	/// </summary>
	public virtual void Reset()
	{
		// Zombie Reset
		m_iPoints 			   = 0;
		m_iZombie 			   = -1;
		m_iZombieBackground	   = 0;
		m_fMood 			   = 50;
		m_fHumanity 		   = 0;
		m_fHunger 			   = 50;
		
		m_bMusic 						= true;
		m_bSound 						= true;
		m_bVoice 						= true;
		m_bSubtitles 					= true;
		
		// Item Reset
		m_Items = new Array();
		
		m_ItemsLevel = new Array();
		
		m_ItemsAmmo = new Array();
		
		m_ItemsUsed = new Array();
		
		m_ItemsHash = new Hashtable();
		
		// Technique Reset
		m_Techniques = new Array(ZGGame.Technique_Max);
		// Technique_Max slots set to -1, so a technique never passed to UnlockTechnique reads as
		// -1.
		InitArray(m_Techniques, true, true);	// Init the array with minus ones not zeros
		
		// Reaction Reset
		m_SeenReactions = new Array();		
		m_SeenReactionsHash = new Hashtable();
		m_UsedReactions = new Array();
		
		m_SeenKillTypes = new Array();
		m_SeenKillTypesHash = new Hashtable();
		
		// Story Level
		m_iStoryLevel 			= 0;

		// Player Stats
		
		m_iActions 				   = 0;
		m_iReactions 			   = 0;
		m_iTapes 				   = 0;
		m_iTotalTapes 			   = 0;
		m_iNotes				   = 0;
		m_iTotalNotes			   = 0;
		m_iSpecimenResearchLevel   = 0;
		
		m_iTotalActions 				= 0;
		m_iTotalNormalReactions 		= 0;
		m_iTotalAgressiveReactions 		= 0;
		m_iTotalPassiveReactions 		= 0;
		m_iTotalAdvancedReactions 		= 0;
		m_iTotalRPEarned 				= 0;
		m_fPoundsOfFoodFed 				= 0;
		m_iBulletsShot					= 0;
		m_iAnimalsKilled				= 0;
		m_iSpecimensTerminated			= 0;
		m_iNormalReactions 				= 0;
		m_iAgressiveReactions 			= 0;
		m_iPassiveReactions 			= 0;
		m_iAdvancedReactions 			= 0;
		m_iAppropriateItems 			= 0;
		m_iPreferredItems 				= 0;
		m_iFullResearchSpecimens		= 0;
		m_iCutLimbs						= 0;
		
		// Damage Arrays
		
		m_HeadDamageInfo 	= new ZGDamageInfo();
		m_JawDamageInfo 	= new ZGDamageInfo();
		m_TorsoDamageInfo 	= new ZGDamageInfo();
	 	m_LeftArmDamageInfo = new ZGDamageInfo();
		m_RightArmDamageInfo = new ZGDamageInfo();
		m_LeftLegDamageInfo = new ZGDamageInfo();
		m_RightLegDamageInfo = new ZGDamageInfo();
		
		m_iResearchType		   	   = ZGGame.ResearchType_None;
		m_szResearchName 		   = String.Empty;
		m_fResearchPercentage	   = 0;
		m_szResearchedItem		   = String.Empty;
		m_iResearchedTechnique	   = 0;
		m_iResearchCost		       = 0;
		
		// Option Reset
		m_bHeardResearchCompletedVoice 			= false;
		m_bShowingResults						= false;
		m_iReactionsShown						= 0;
		m_bSeenMaxRPMessage						= false;
		m_bSeenCheckObjectivesMessage 			= false;
		m_bSeenItemInfoMessage					= false;
		m_bHeardHalfStarvationVoice 			= false;
		m_bHeardFullStarvationVoice 			= false;
		m_bHeardHalfOverFeedingVoice 			= false;
		m_bHeardFullOverFeedingVoice 			= false;
		m_bHeardHalfHumanityVoice 				= false;
		m_bHeardFullHumanityVoice 				= false;
		m_bHeardHalfAgressiveVoice 				= false;
		m_bHeardFullAgressiveVoice 				= false;
		m_bHeardHalfPassiveVoice 				= false;
		m_bHeardFullPassiveVoice 				= false;
		
		// Achievement Dictionaries
		m_completedAchievements = new Array(ZGAchievement.Max);
	    // Every slot is set to 0, which Convert.ToBoolean reads as false, so
	    // GetNbCompletedAchievements returns 0 after a reset.
	    InitArray(m_completedAchievements, false, false);
		
		// Set Starter Techniques
		UnlockTechnique(ZGGame.Technique_MaxRP, 1);
	}
	
	/// <summary>
	/// Writes each field under a key equal to its name. LoadPlayerInfo reads the same keys with the
	/// matching getter type. Adding a field therefore needs a line in both methods with the same
	/// key and type. The three lookup Hashtables are not written. The method returns true without
	/// checking any write.
	/// </summary>
	public virtual bool SavePlayerInfo()
	{	
		PlayerPrefsX.SetBoolean(SaveDataName, true);	
		// Points are stored as a float, so LoadPlayerInfo must read this key with GetFloat and
		// cast it back to int.
		PlayerPrefsX.SetFloat( "m_iPoints", m_iPoints );
		PlayerPrefsX.SetInt( "m_iZombie", m_iZombie );
		PlayerPrefsX.SetInt( "m_iZombieBackground", m_iZombieBackground );
		PlayerPrefsX.SetFloat( "m_fMood", m_fMood );
		PlayerPrefsX.SetFloat( "m_fHumanity", m_fHumanity );	
		PlayerPrefsX.SetFloat( "m_fHunger", m_fHunger );
		
		PlayerPrefsX.SetBoolean( "m_bMusic", m_bMusic );
		PlayerPrefsX.SetBoolean( "m_bSound", m_bSound );
		PlayerPrefsX.SetBoolean( "m_bVoice", m_bVoice );
		PlayerPrefsX.SetBoolean( "m_bSubtitles", m_bSubtitles );
		
		PlayerPrefsX.SetInt( "m_iStoryLevel", m_iStoryLevel );
		
		PlayerPrefsX.SetInt( "m_iActions", m_iActions );
		PlayerPrefsX.SetInt( "m_iReactions", m_iReactions );
		PlayerPrefsX.SetInt( "m_iTapes", m_iTapes );
		PlayerPrefsX.SetInt( "m_iTotalTapes", m_iTotalTapes );
		PlayerPrefsX.SetInt( "m_iNotes", m_iNotes );
		PlayerPrefsX.SetInt( "m_iTotalNotes", m_iTotalNotes );
		PlayerPrefsX.SetInt( "m_iTotalActions", m_iTotalActions );
		PlayerPrefsX.SetInt( "m_iTotalNormalReactions", m_iTotalNormalReactions );
		PlayerPrefsX.SetInt( "m_iTotalAgressiveReactions", m_iTotalAgressiveReactions );
		PlayerPrefsX.SetInt( "m_iTotalPassiveReactions", m_iTotalPassiveReactions );
		PlayerPrefsX.SetInt( "m_iTotalAdvancedReactions", m_iTotalAdvancedReactions );
		PlayerPrefsX.SetInt( "m_iTotalRPEarned", m_iTotalRPEarned );
		PlayerPrefsX.SetFloat( "m_fPoundsOfFoodFed", m_fPoundsOfFoodFed );
		PlayerPrefsX.SetInt( "m_iBulletsShot", m_iBulletsShot );
		PlayerPrefsX.SetInt( "m_iAnimalsKilled", m_iAnimalsKilled );
		PlayerPrefsX.SetInt( "m_iSpecimensTerminated", m_iSpecimensTerminated );
		PlayerPrefsX.SetInt( "m_iSpecimenResearchLevel", m_iSpecimenResearchLevel );
		PlayerPrefsX.SetInt( "m_iNormalReactions", m_iNormalReactions );
		PlayerPrefsX.SetInt( "m_iAgressiveReactions", m_iAgressiveReactions );
		PlayerPrefsX.SetInt( "m_iPassiveReactions", m_iPassiveReactions );
		PlayerPrefsX.SetInt( "m_iAdvancedReactions", m_iAdvancedReactions );
		PlayerPrefsX.SetInt( "m_iAppropriateItems", m_iAppropriateItems );
		PlayerPrefsX.SetInt( "m_iPreferredItems", m_iPreferredItems );
		PlayerPrefsX.SetInt( "m_iFullResearchSpecimens", m_iFullResearchSpecimens );
		PlayerPrefsX.SetInt( "m_iCutLimbs", m_iCutLimbs );

		// Each body part's damage is saved as an int list taken from GetSaveObject, and restored
		// through LoadSaveObject on load.
		PlayerPrefsX.SetInts("m_HeadDamageInfo", m_HeadDamageInfo.GetSaveObject());
		PlayerPrefsX.SetInts("m_JawDamageInfo", m_JawDamageInfo.GetSaveObject());
		PlayerPrefsX.SetInts("m_TorsoDamageInfo", m_TorsoDamageInfo.GetSaveObject());
		PlayerPrefsX.SetInts("m_LeftArmDamageInfo", m_LeftArmDamageInfo.GetSaveObject());
		PlayerPrefsX.SetInts("m_RightArmDamageInfo", m_RightArmDamageInfo.GetSaveObject());
		PlayerPrefsX.SetInts("m_LeftLegDamageInfo", m_LeftLegDamageInfo.GetSaveObject());
		PlayerPrefsX.SetInts("m_RightLegDamageInfo", m_RightLegDamageInfo.GetSaveObject());
		
		PlayerPrefsX.SetInt( "m_iResearchType", m_iResearchType );
		PlayerPrefsX.SetString( "m_szResearchName", m_szResearchName );
		PlayerPrefsX.SetFloat( "m_fResearchPercentage", m_fResearchPercentage );
		PlayerPrefsX.SetString( "m_szResearchedItem", m_szResearchedItem );
		PlayerPrefsX.SetInt( "m_iResearchedTechnique", m_iResearchedTechnique );
		PlayerPrefsX.SetInt( "m_iResearchCost", m_iResearchCost );
		
		// Options
		
		PlayerPrefsX.SetBoolean( "m_bHeardResearchCompletedVoice", m_bHeardResearchCompletedVoice );
		PlayerPrefsX.SetBoolean( "m_bShowingResults", m_bShowingResults );
		PlayerPrefsX.SetInt( "m_iReactionsShown", m_iReactionsShown );
		PlayerPrefsX.SetBoolean( "m_bSeenMaxRPMessage", m_bSeenMaxRPMessage );
		PlayerPrefsX.SetBoolean( "m_bSeenCheckObjectivesMessage", m_bSeenCheckObjectivesMessage );
		PlayerPrefsX.SetBoolean( "m_bSeenItemInfoMessage", m_bSeenItemInfoMessage );
		PlayerPrefsX.SetBoolean( "m_bHeardHalfStarvationVoice", m_bHeardHalfStarvationVoice );
		PlayerPrefsX.SetBoolean( "m_bHeardFullStarvationVoice", m_bHeardFullStarvationVoice );
		PlayerPrefsX.SetBoolean( "m_bHeardHalfOverFeedingVoice", m_bHeardHalfOverFeedingVoice );
		PlayerPrefsX.SetBoolean( "m_bHeardFullOverFeedingVoice", m_bHeardFullOverFeedingVoice );
		PlayerPrefsX.SetBoolean( "m_bHeardHalfHumanityVoice", m_bHeardHalfHumanityVoice );
		PlayerPrefsX.SetBoolean( "m_bHeardFullHumanityVoice", m_bHeardFullHumanityVoice );
		PlayerPrefsX.SetBoolean( "m_bHeardHalfAgressiveVoice", m_bHeardHalfAgressiveVoice );
		PlayerPrefsX.SetBoolean( "m_bHeardFullAgressiveVoice", m_bHeardFullAgressiveVoice );
		PlayerPrefsX.SetBoolean( "m_bHeardHalfPassiveVoice", m_bHeardHalfPassiveVoice );
		PlayerPrefsX.SetBoolean( "m_bHeardFullPassiveVoice", m_bHeardFullPassiveVoice );
		
		// Hashes
	
		PlayerPrefsX.SetStrings(  "m_Items", m_Items );
		PlayerPrefsX.SetInts( 	  "m_ItemsLevel", m_ItemsLevel );
		PlayerPrefsX.SetInts( 	  "m_ItemsAmmo", m_ItemsAmmo );
		PlayerPrefsX.SetInts( 	  "m_ItemsUsed", m_ItemsUsed );
			
		PlayerPrefsX.SetInts( "m_Techniques", m_Techniques );
		
		PlayerPrefsX.SetStrings( "m_SeenReactions", m_SeenReactions );
		PlayerPrefsX.SetStrings( "m_UsedReactions", m_UsedReactions );
		
		PlayerPrefsX.SetStrings( "m_SeenKillTypes", m_SeenKillTypes);
		
		// Saved as booleans, although Reset fills the array with 0 values before any achievement
		// is recorded.
		PlayerPrefsX.SetBooleans( "m_completedAchievements", m_completedAchievements );
		
		return true;
	}
	
	/// <summary>
	/// Overwrites the fields with the saved values. It expects Reset to have run first, because the
	/// damage objects and lookup Hashtables it fills are the ones Reset created. The item, reaction
	/// and kill-type Hashtables are each rebuilt right after their source arrays are read, so
	/// lookups match the loaded lists.
	/// </summary>
	public virtual void LoadPlayerInfo()
	{
		// Read as a float and truncated to int, matching the SetFloat used when saving.
		m_iPoints 			   = (int) PlayerPrefsX.GetFloat( "m_iPoints" );
		m_iZombie 			   = PlayerPrefsX.GetInt( "m_iZombie" );
		m_iZombieBackground    = PlayerPrefsX.GetInt( "m_iZombieBackground" );
		m_fMood 			   = PlayerPrefsX.GetFloat( "m_fMood" );
		m_fHumanity 		   = PlayerPrefsX.GetFloat( "m_fHumanity" );	
		m_fHunger 			   = PlayerPrefsX.GetFloat( "m_fHunger" );	

		m_bMusic 						= PlayerPrefsX.GetBoolean( "m_bMusic" );
		m_bSound 						= PlayerPrefsX.GetBoolean( "m_bSound" );
		m_bVoice 						= PlayerPrefsX.GetBoolean( "m_bVoice" );
		m_bSubtitles 					= PlayerPrefsX.GetBoolean( "m_bSubtitles" );
		
		m_iStoryLevel			   =  PlayerPrefsX.GetInt( "m_iStoryLevel" );
		
		m_iActions 				   = PlayerPrefsX.GetInt( "m_iActions" );
		m_iReactions 			   = PlayerPrefsX.GetInt( "m_iReactions" );
		m_iTapes 				   = PlayerPrefsX.GetInt( "m_iTapes" );
		m_iTotalTapes 			   = PlayerPrefsX.GetInt( "m_iTotalTapes" );
		m_iNotes				   = PlayerPrefsX.GetInt( "m_iNotes" );
		m_iTotalNotes			   = PlayerPrefsX.GetInt( "m_iTotalNotes" );
		m_iSpecimenResearchLevel   = PlayerPrefsX.GetInt( "m_iSpecimenResearchLevel" );
		
		m_iTotalActions 				= PlayerPrefsX.GetInt( "m_iTotalActions" );
		m_iTotalNormalReactions 		= PlayerPrefsX.GetInt( "m_iTotalNormalReactions" );
		m_iTotalAgressiveReactions 		= PlayerPrefsX.GetInt( "m_iTotalAgressiveReactions" );
		m_iTotalPassiveReactions 		= PlayerPrefsX.GetInt( "m_iTotalPassiveReactions" );
		m_iTotalAdvancedReactions 		= PlayerPrefsX.GetInt( "m_iTotalAdvancedReactions" );
		m_iTotalRPEarned 				= PlayerPrefsX.GetInt( "m_iTotalRPEarned" );
		m_fPoundsOfFoodFed 				= PlayerPrefsX.GetFloat( "m_fPoundsOfFoodFed" );
		m_iBulletsShot					= PlayerPrefsX.GetInt( "m_iBulletsShot" );
		m_iAnimalsKilled				= PlayerPrefsX.GetInt( "m_iAnimalsKilled" );
		m_iSpecimensTerminated			= PlayerPrefsX.GetInt( "m_iSpecimensTerminated" );
		m_iNormalReactions 				= PlayerPrefsX.GetInt( "m_iNormalReactions" );
		m_iAgressiveReactions 			= PlayerPrefsX.GetInt( "m_iAgressiveReactions" );
		m_iPassiveReactions 			= PlayerPrefsX.GetInt( "m_iPassiveReactions" );
		m_iAdvancedReactions 			= PlayerPrefsX.GetInt( "m_iAdvancedReactions" );
		m_iAppropriateItems 			= PlayerPrefsX.GetInt( "m_iAppropriateItems" );
		m_iPreferredItems 				= PlayerPrefsX.GetInt( "m_iPreferredItems" );
		m_iFullResearchSpecimens		= PlayerPrefsX.GetInt( "m_iFullResearchSpecimens" );
		m_iCutLimbs						= PlayerPrefsX.GetInt( "m_iCutLimbs" );

		
		// LoadSaveObject fills the existing damage objects in place, so each one must already
		// exist.
		m_HeadDamageInfo.LoadSaveObject(PlayerPrefsX.GetInts("m_HeadDamageInfo"));
		m_JawDamageInfo.LoadSaveObject(PlayerPrefsX.GetInts("m_JawDamageInfo"));
		m_TorsoDamageInfo.LoadSaveObject(PlayerPrefsX.GetInts("m_TorsoDamageInfo"));
		m_LeftArmDamageInfo.LoadSaveObject(PlayerPrefsX.GetInts("m_LeftArmDamageInfo"));
		m_RightArmDamageInfo.LoadSaveObject(PlayerPrefsX.GetInts("m_RightArmDamageInfo"));
		m_LeftLegDamageInfo.LoadSaveObject(PlayerPrefsX.GetInts("m_LeftLegDamageInfo"));
		m_RightLegDamageInfo.LoadSaveObject(PlayerPrefsX.GetInts("m_RightLegDamageInfo"));
		
		m_iResearchType		   		= PlayerPrefsX.GetInt( "m_iResearchType" );
		m_szResearchName	        = PlayerPrefsX.GetString( "m_szResearchName" );
		m_fResearchPercentage	    = PlayerPrefsX.GetFloat( "m_fResearchPercentage" );
		m_szResearchedItem	        = PlayerPrefsX.GetString( "m_szResearchedItem" );
		m_iResearchedTechnique	    = PlayerPrefsX.GetInt( "m_iResearchedTechnique" );
		m_iResearchCost			    = PlayerPrefsX.GetInt( "m_iResearchCost" );
		
		m_bHeardResearchCompletedVoice = PlayerPrefsX.GetBoolean( "m_bHeardResearchCompletedVoice" );
		m_bShowingResults			   = PlayerPrefsX.GetBoolean( "m_bShowingResults" );		
		m_iReactionsShown			   = PlayerPrefsX.GetInt( "m_iReactionsShown" );		
		m_bSeenMaxRPMessage			   = PlayerPrefsX.GetBoolean( "m_bSeenMaxRPMessage" );				
		m_bSeenCheckObjectivesMessage  = PlayerPrefsX.GetBoolean( "m_bSeenCheckObjectivesMessage" );		
		m_bSeenItemInfoMessage	   	   = PlayerPrefsX.GetBoolean( "m_bSeenItemInfoMessage" );		
		m_bHeardHalfStarvationVoice    = PlayerPrefsX.GetBoolean( "m_bHeardHalfStarvationVoice" );			
		m_bHeardFullStarvationVoice    = PlayerPrefsX.GetBoolean( "m_bHeardFullStarvationVoice" );		
		m_bHeardHalfOverFeedingVoice   = PlayerPrefsX.GetBoolean( "m_bHeardHalfOverFeedingVoice" );
		m_bHeardFullOverFeedingVoice   = PlayerPrefsX.GetBoolean( "m_bHeardFullOverFeedingVoice" );
		m_bHeardHalfHumanityVoice      = PlayerPrefsX.GetBoolean( "m_bHeardHalfHumanityVoice" );
		m_bHeardFullHumanityVoice      = PlayerPrefsX.GetBoolean( "m_bHeardFullHumanityVoice" );
		m_bHeardHalfAgressiveVoice     = PlayerPrefsX.GetBoolean( "m_bHeardHalfAgressiveVoice" );
		m_bHeardFullAgressiveVoice     = PlayerPrefsX.GetBoolean( "m_bHeardFullAgressiveVoice" );
		m_bHeardHalfPassiveVoice 	   = PlayerPrefsX.GetBoolean( "m_bHeardHalfPassiveVoice" );
		m_bHeardFullPassiveVoice 	   = PlayerPrefsX.GetBoolean( "m_bHeardFullPassiveVoice" );
		
		m_Items = PlayerPrefsX.GetStrings ("m_Items");
		
		m_ItemsLevel = PlayerPrefsX.GetInts ("m_ItemsLevel");
		
		m_ItemsAmmo = PlayerPrefsX.GetInts ("m_ItemsAmmo");
		
		m_ItemsUsed = PlayerPrefsX.GetInts ("m_ItemsUsed");
		
		// Must follow the loading of both m_Items and m_ItemsLevel, since it pairs them index by
		// index.
		FillItemsHash();
		
		// Replaces the Technique_Max array from Reset with the saved array, including the -1
		// entries for locked techniques.
		m_Techniques = PlayerPrefsX.GetInts( "m_Techniques" );
		
		m_SeenReactions = PlayerPrefsX.GetStrings( "m_SeenReactions" );
		FillSeenReactionsHash();
		
		m_UsedReactions = PlayerPrefsX.GetStrings( "m_UsedReactions" );
		
		m_SeenKillTypes = PlayerPrefsX.GetStrings( "m_SeenKillTypes" );
		FillSeenKillTypesHash();
		
		m_completedAchievements = PlayerPrefsX.GetBooleans( "m_completedAchievements" );
	}
	
	/// <summary>
	/// Appends source elements to the end of the target in order, without clearing the target
	/// first.
	/// </summary>
	public virtual void CopyArray(Array sourceArray, Array targetArray)
	{
		// Copy all items from one array into another
		for (int i=0; i<sourceArray.length; i++)
		{
			targetArray.Add(sourceArray[i]);
		}
	}
	
	/// <summary>
	/// Writes -1 into every existing slot when bIsAMinusOneArray is true, otherwise 0. The array
	/// length is not changed.
	/// </summary>
	public virtual void InitArray(Array theArray, bool bIsACountArray, bool bIsAMinusOneArray)
	{
		// Set all items in the array to zero or minus one
		for (int i=0; i<theArray.length; i++)
		{
			theArray[i] = ( (bIsAMinusOneArray) ? -1 : 0 );
		}
	}
	
	/// <summary>
	/// Rebuilds the name-to-level map from the parallel arrays. For example, items A and B with
	/// levels 2 and 0 produce the entries A→2 and B→0. Hashtable.Add throws on a repeated key, so
	/// m_Items must not contain the same name twice; UnlockItem keeps it that way.
	/// </summary>
	public virtual void FillItemsHash()
	{
		// Clearing first keeps a second call from throwing on keys already present.
		m_ItemsHash.Clear();	//must empty in case it already has been used
		
		for (int i=0; i<m_Items.length; i++)
		{
			String szItem = (String) m_Items[i];
			int iItemLevel = Convert.ToInt32(m_ItemsLevel[i]);
			
			m_ItemsHash.Add( szItem, iItemLevel );
		}
	}
	
	/// <summary>
	/// Adds each seen reaction with the value true. A name repeated in the saved list would make
	/// Add throw.
	/// </summary>
	public virtual void FillSeenReactionsHash()
	{
		m_SeenReactionsHash.Clear();	//must empty in case it already has been used
		
		for (int i=0; i<m_SeenReactions.length; i++)
		{
			String szReaction = (String) m_SeenReactions[i];
			m_SeenReactionsHash.Add( szReaction, true );
		}
	}
	
	/// <summary>
	/// Same rebuild for kill types. Their names must also be unique in the array.
	/// </summary>
	public virtual void FillSeenKillTypesHash()
	{
		m_SeenKillTypesHash.Clear();	//must empty in case it already has been used
		
		for (int i=0; i<m_SeenKillTypes.length; i++)
		{
			String szKillType = (String) m_SeenKillTypes[i];
			m_SeenKillTypesHash.Add( szKillType, true );
		}
	}
	
	/// <summary>
	/// General form of the rebuilds above: clears the table, then maps each value to true.
	/// </summary>
	public virtual void FillHash(Array values, Hashtable hashtable)
	{
		hashtable.Clear();	//must empty in case it already has been used
		
		for (int i=0; i<values.length; i++)
		{
			hashtable.Add( values[i], true );		
		}
	}
	
	/// <summary>
	/// Sets an item's level, or adds it if it is new. The hash is updated before the search, so the
	/// lookup is correct on both paths.
	/// </summary>
	public virtual void UnlockItem(String szItem, int iLevel)
	{		
		m_ItemsHash[szItem] = iLevel;
		
		// Check if item is already in the array and simply update its level
		for (int i=0; i<m_Items.length; i++)
		{
			String szCurItem = (String) m_Items[i];
			
			if (szCurItem == szItem)
			{
				// Only the level changes for an item already unlocked. Its ammo and used flag keep
				// their current values.
				m_ItemsLevel[i] = iLevel;
				return;
			}
		}
		
		// Otherwise add the item to the equipment menu
		m_Items.Add( szItem );
		m_ItemsLevel.Add( iLevel );
		m_ItemsAmmo.Add( 0 );
		m_ItemsUsed.Add( 0 );
	}
	
	/// <summary>
	/// Returns -1 for an item never unlocked, otherwise its stored level. For example, after
	/// UnlockItem("A", 3), GetItemLevel("A") returns 3.
	/// </summary>
	public virtual int GetItemLevel(String szName)
	{
		return ( ! m_ItemsHash.ContainsKey(szName) ) ? -1 : Convert.ToInt32(m_ItemsHash[szName]);
	}
	
	/// <summary>
	/// Linear search by name. Nothing changes if the item is not unlocked.
	/// </summary>
	public virtual void SetItemAmmo(String szItem, int iAmmo)
	{
		for (int i=0; i<m_Items.length; i++)
		{
			String szCurItem = (String) m_Items[i];
			
			if (szCurItem == szItem)
			{
				m_ItemsAmmo[i] = iAmmo;
				break;
			}
		}
	}
	
	/// <summary>
	/// Sets the used flag to 1 for the first matching item. An unknown name has no effect.
	/// </summary>
	public virtual void UseItem(String szItem)
	{
		for (int i=0; i<m_Items.length; i++)
		{
			String szCurItem = (String) m_Items[i];
		
			if (szCurItem == szItem)
			{
				m_ItemsUsed[i] = 1;
				break;
			}
		}
	}
	
	public virtual bool IsItemUsed(String szItem)
	{
		for (int i=0; i<m_Items.length; i++)
		{
			String szCurItem = (String) m_Items[i];
		
			if (szCurItem == szItem)
			{
				// Compares with a boxed int 1, so the result is true only when the slot holds the
				// int 1 written by UseItem or loaded from the save.
				return object.Equals(m_ItemsUsed[i], 1);
			}
		}
		
		return false;
	}	
	
	/// <summary>
	/// Writes straight into the slot for the technique. The index must lie between 0 and the array
	/// length minus one.
	/// </summary>
	public virtual void UnlockTechnique(int iTechnique, int iLevel)
	{		
		m_Techniques[iTechnique] = iLevel;
	}
	
	/// <summary>
	/// Adds a reaction only the first time it is seen. After each addition the array is sorted
	/// again, so the saved list stays in sorted order.
	/// </summary>
	public virtual void SeeReaction(String szReaction)
	{
		if (! m_SeenReactionsHash.ContainsKey(szReaction))
		{
			m_SeenReactionsHash[szReaction] = true;
			
			m_SeenReactions.Add( szReaction );
			m_SeenReactions.Sort();
		}
	}
	
	public virtual bool HasSeenReaction(String szReaction)
	{
		return (m_SeenReactionsHash.ContainsKey(szReaction));
	}
	
	/// <summary>
	/// Starts a new zombie, choosing its index at random. It resets its mood, hunger, humanity,
	/// research level, cut limbs and all seven body-part damage records. Items, techniques,
	/// statistics and options are left unchanged.
	/// </summary>
	public virtual void ResetZombie()
	{			
		// The int overload of Random.Range excludes the upper bound, so the result runs from 0 to
		// NbZombies minus one.
		m_iZombie 				= Random.Range(0, ZGGame.NbZombies);
		m_iSpecimenResearchLevel = 0;
		m_iCutLimbs				= 0;
		m_fMood 					= 50;
		m_fHumanity 				= 0;
		m_fHunger 					= 50;
			
		m_HeadDamageInfo.Reset();
		m_JawDamageInfo.Reset();
		m_TorsoDamageInfo.Reset();
	 	m_LeftArmDamageInfo.Reset();
		m_RightArmDamageInfo.Reset();
		m_LeftLegDamageInfo.Reset();
		m_RightLegDamageInfo.Reset();
	}
	
	/// <summary>
	/// Adds 5 to the score of the named reaction, and takes 1 from every other score, never going
	/// below 0. For example, pairs A:3 and B:0 become A:8 and B:0 after UseReaction("A").
	/// UseReaction("C") instead gives A:2 and B:0, then appends C with a score of 1. A reaction
	/// used for the first time starts at 1, not 5.
	/// </summary>
	public virtual void UseReaction(String szReaction)
	{
		bool bFound = false;
		
		// Reduce all used reactions by 1
		for (int i=0; i<m_UsedReactions.length; i+=2)
		{
			String szCurReaction = (String) m_UsedReactions[i];
			
			int iULoc = i+1;
			String szCurReactionUses = (String) m_UsedReactions[iULoc];
			// int.Parse throws if the stored use string is not a whole number, so only decimal
			// strings may be written into the odd slots.
			int iCurReactionUses = int.Parse(szCurReactionUses);
			
			if (szCurReaction == szReaction)
			{
				m_UsedReactions[iULoc] = "" + (iCurReactionUses + 5);
				bFound = true;
			}
			else
			{
				m_UsedReactions[iULoc] = "" + Mathf.Max(iCurReactionUses - 1, 0);
			}
		}
	
		// Appending the name and its count together keeps the even/odd pairing of the list intact.
		if (!bFound)
		{
			m_UsedReactions.Add(szReaction);
			m_UsedReactions.Add("1");
		}
	}
	
	/// <summary>
	/// Returns the current score for a reaction, or 0 if it has never been used.
	/// </summary>
	public virtual int GetReactionUses(String szReaction)
	{
		for (int i=0; i<m_UsedReactions.length; i+=2)
		{
			String szCurReaction = (String) m_UsedReactions[i];
			
			if (szCurReaction == szReaction)
			{
				int iULoc = i+1;
				String szCurReactionUses = (String) m_UsedReactions[iULoc];
				return int.Parse(szCurReactionUses);
			}
		}
		
		return 0;
	}
	
	/// <summary>
	/// Counts the slots that Convert.ToBoolean reads as true, so both false and the 0 written by
	/// Reset count as not completed.
	/// </summary>
	public virtual int GetNbCompletedAchievements()
	{
		int iCount = 0;
		
		for (int i=0; i<m_completedAchievements.length; i++)
		{
			if (Convert.ToBoolean(m_completedAchievements[i])) iCount++;
		}
		
		return (iCount);
	}
	
	/// <summary>
	/// Returns the number of slots, not the number completed. That is ZGAchievement.Max after
	/// Reset, or the saved length after a load.
	/// </summary>
	public virtual int GetNbCompletedAchievementsTotal()
	{
		return (m_completedAchievements.length);
	}
	
	/// <summary>
	/// For a missing key the Hashtable indexer returns null, and Convert.ToBoolean(null) is false,
	/// so a new kill type passes this test. It is then recorded once in both the hash and the
	/// re-sorted array.
	/// </summary>
	public virtual void SeeKillType(String szKillType)
	{
		if (! Convert.ToBoolean(m_SeenKillTypesHash[szKillType]) )
		{
			m_SeenKillTypesHash[szKillType] = true;
			
			m_SeenKillTypes.push( szKillType );
			m_SeenKillTypes.sort();
		}
	}
	
	/// <summary>
	/// True for any key present in the hash, whatever value it holds.
	/// </summary>
	public virtual bool HasSeenKillType(String szKillType)
	{
		return (m_SeenKillTypesHash[szKillType] != null);
	}
}
