/*
 * Declares the state of the ZGGame component: tunable static numbers, scene and UI references
 * meant to be assigned in the Unity Inspector, and private runtime fields shared by the class's
 * methods. Public fields without [System.NonSerialized] are saved by Unity's serializer, so their
 * saved scene values replace any initializer written here. Public fields marked
 * [System.NonSerialized], and all private fields, get their values from code at runtime instead.
 * Collections created inline start empty. The other Array and Hashtable fields stay null until
 * code assigns them, so any method that reads them must run after that assignment.
 */
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public partial class ZGGame : DTMonoBehaviour
{
    /// <summary>
    /// These named values are public static fields, not constants. Any code can change them at
    /// runtime, and the change is seen through every ZGGame reference. They also cannot serve as
    /// case labels in a switch, which needs compile-time constants.
    /// </summary>
    public static System.Int32 Confirmation_NewGame = 0;

    /// <summary>
    /// Mode_Menu, Mood_Normal, LoadingMode_None, Technique_MaxRP, Target_Item, NoteType_Note,
    /// RecorderMode_Record and Note_TutorialBasics all hold 0, as does Confirmation_NewGame above.
    /// An int holding 0 therefore matches each of them, and only the field it is stored in says
    /// which group it belongs to.
    /// </summary>
    public static System.Int32 Mode_Menu = 0;

    public static System.Int32 Mood_Normal = 0;

    public static System.Int32 LoadingMode_None = 0;

    /// <summary>
    /// Section_Menu and ResearchType_Item hold 1 rather than 0. An int field left at its default of
    /// 0 never equals them until code assigns it.
    /// </summary>
    public static System.Int32 Section_Menu = 1;

    public static System.Int32 ResearchType_Item = 1;

    public static System.Int32 Technique_MaxRP = 0;

    public static System.Int32 Target_Item = 0;

    public static System.Int32 NoteType_Note = 0;

    public static System.Int32 RecorderMode_Record = 0;

    /// <summary>
    /// NewReactionPosX and NewReactionPosY are a pair of floats, 0 and 60. Like the ints above they
    /// are static and writable, so changing one changes the value for every reader.
    /// </summary>
    public static System.Single NewReactionPosX = 0f;

    public static System.Single NewReactionPosY = 60f;

    public static System.Single NoMusicDelayMin = 20f;

    public static System.Single NoMusicDelayMax = 60f;

    public static System.Int32 Note_TutorialBasics = 0;

    /// <summary>
    /// Private references like this one are not written by Unity's serializer and are null until
    /// code assigns them.
    /// </summary>
    private ZGPlayerInfo m_PlayerInfo;

    /// <summary>
    /// [System.NonSerialized] keeps this public field out of Unity's serializer, so it is not shown
    /// in the Inspector and not saved with the scene. It is null until runtime code sets it.
    /// </summary>
    [System.NonSerialized]
    public DTFlashAnimator m_Zombie;

    /// <summary>
    /// Public references from here on are serialized. They are wired in the Inspector and restored
    /// when the component loads, and a slot left unassigned there reads as null at runtime.
    /// </summary>
    public UnityEngine.Transform m_ZombieContainer;

    public UnityEngine.Transform m_LabRoomPrefab;

    public UnityEngine.Transform m_SelectionRoomPrefab;

    private System.Boolean m_bRoomIsLab;

    private UnityEngine.Transform m_SelectionRoom;

    private UnityEngine.Transform m_LabRoom;

    private UnityEngine.GameObject m_Room;

    private UnityEngine.GameObject m_SelectionRoomBG;

    private UnityEngine.GameObject m_SelectionRoomFG;

    private UnityEngine.GameObject m_SelectionRoomZombies1;

    private UnityEngine.GameObject m_SelectionRoomZombies2;

    private UnityEngine.GameObject m_MenuBase;

    private UnityEngine.GameObject m_MenuUnderground1;

    private UnityEngine.GameObject m_MenuUnderground2;

    private UnityEngine.GameObject m_MenuUnderground2_2;

    private UnityEngine.GameObject m_MenuUnderground3;

    private UnityEngine.GameObject m_MenuUnderground4;

    public UIActionBtn m_PreviousZombieButton;

    public UIActionBtn m_NextZombieButton;

    public UIActionBtn m_AcceptZombieButton;

    public SpriteText m_PreviousZombieButtonText;

    public SpriteText m_NextZombieButtonText;

    public SpriteText m_AcceptZombieButtonText;

    public UIScrollList m_ListMenu;

    public UIScrollList m_ListWeapons;

    public UIScrollList m_ListFood;

    public UIScrollList m_ListObjects;

    public UIScrollList m_ListResearch;

    public UIScrollList m_ListResearchItems;

    public UIScrollList m_ListResearchTechniques;

    public UIScrollList m_ListData;

    public UIScrollList m_ListDataLogs;

    public UIScrollList m_ListDataTapes;

    public UIScrollList m_ListDataNotes;

    /// <summary>
    /// Eleven floats whose names match the eleven UIScrollList fields above, each starting at 0.
    /// Being private, they are not written by Unity's serializer and begin at 0 in every new
    /// instance.
    /// </summary>
    private System.Single m_fMenuScroll;

    private System.Single m_fWeaponsScroll;

    private System.Single m_fFoodScroll;

    private System.Single m_fObjectsScroll;

    private System.Single m_fResearchScroll;

    private System.Single m_fResearchTechniquesScroll;

    private System.Single m_fResearchItemsScroll;

    private System.Single m_fDataScroll;

    private System.Single m_fDataLogsScroll;

    private System.Single m_fDataTapesScroll;

    private System.Single m_fDataNotesScroll;

    private System.Boolean m_bMenuBarAUp;

    public UIActionBtn m_BackToMenuButton;

    public UIActionBtn m_BackToWeaponsButton;

    public UIActionBtn m_BackToResearchButton;

    public UIActionBtn m_BackToDataButton;

    public UnityEngine.GameObject m_Notepad;

    public UnityEngine.GameObject m_NotepadOptions;

    public UnityEngine.GameObject m_NotepadStats;

    public UnityEngine.GameObject m_NotepadCredits;

    public UnityEngine.GameObject m_NotepadItemDetails;

    public UnityEngine.GameObject m_NotepadSpecimen;

    public UnityEngine.GameObject m_NotepadAchievements;

    public UnityEngine.GameObject m_NotepadObjectives;

    public UnityEngine.GameObject m_NotepadNotepad;

    public UnityEngine.GameObject m_NotepadAlphaNotepad;

    public UnityEngine.GameObject m_NotepadDocumentSheet;

    public UnityEngine.GameObject m_NotepadScribbleSheet;

    public SpriteText m_NotepadCreditsLeft;

    public SpriteText m_NotepadCreditsRight;

    public UnityEngine.GameObject m_NotepadNotepadNote;

    public UIStateToggleBtn m_NotepadOptionsMusicCB;

    public UIStateToggleBtn m_NotepadOptionsSoundsCB;

    public UIStateToggleBtn m_NotepadOptionsVoicesCB;

    public UIStateToggleBtn m_NotepadOptionsSubtitlesCB;

    public SpriteText m_NotepadNotepadNoteTitle;

    public SpriteText m_NotepadNotepadNoteNote;

    public SpriteText m_NotepadAlphaNotepadNoteTitle;

    public SpriteText m_NotepadAlphaNotepadNoteNote;

    public SpriteText m_NotepadDocumentSheetNoteTitle;

    public SpriteText m_NotepadDocumentSheetNoteNote;

    public SpriteText m_NotepadScribbleSheetNoteTitle;

    public SpriteText m_NotepadScribbleSheetNoteNote;

    public SpriteText m_NotepadObjectivesObjectives;

    public UIActionBtn m_AchievementsNextButton;

    public UIActionBtn m_AchievementsPreviousButton;

    public SpriteText m_NotepadSpecimenMood;

    public SpriteText m_NotepadSpecimenHumanity;

    public SpriteText m_NotepadSpecimenHunger;

    public SpriteText m_NotepadSpecimenDetails;

    public SpriteText m_NotepadStatsActions;

    public SpriteText m_NotepadStatsNormalReactions;

    public SpriteText m_NotepadStatsAgressiveReactions;

    public SpriteText m_NotepadStatsPassiveReactions;

    public SpriteText m_NotepadStatsAdvancedReactions;

    public SpriteText m_NotepadStatsRPEarned;

    public SpriteText m_NotepadStatsPoundsOfFoodFed;

    public SpriteText m_NotepadStatsBulletsShot;

    public SpriteText m_NotepadStatsAnimalsKilled;

    public SpriteText m_NotepadStatsSpecimensTerminated;

    public SpriteText m_NotepadStatsCompletion;

    public SpriteText m_NotepadItemDetailsItemName;

    public SpriteText m_NotepadItemDetailsItemDescription;

    public UIActionBtn m_NotepadItemDetailsResearch;

    public SpriteText m_NotepadItemDetailsResearchCost;

    public UnityEngine.GameObject m_NotepadItemDetailsResearchCostUnderline;

    public SpriteText m_NotepadItemDetailsResearchInProgress;

    public UIActionBtn m_NotepadItemDetailsInfoButton;

    public UIActionBtn m_NotepadItemDetailsBasicButton;

    public UIActionBtn m_NotepadItemDetailsAdvancedButton;

    public UnityEngine.GameObject m_NotepadItemDetailsInfoUnderline;

    public UnityEngine.GameObject m_NotepadItemDetailsBasicUnderline;

    public UnityEngine.GameObject m_NotepadItemDetailsAdvancedUnderline;

    public UnityEngine.GameObject m_Recorder;

    public UIActionBtn m_RecorderBackButton;

    public SpriteText m_RecorderTapeText;

    public SpriteText m_RecorderTapeMode;

    public UnityEngine.GameObject m_RecorderRecordLight;

    public UnityEngine.GameObject m_RecorderPlayLight;

    public UnityEngine.GameObject m_RecorderDataSpectrum;

    public UnityEngine.GameObject m_RecorderDataLight;

    private System.Single m_fRecorderDataSpectrumScale;

    public UnityEngine.GameObject m_ResearchPanel;

    public SpriteText m_ResearchPanelName;

    public SpriteText m_ResearchPanelPercentage;

    public UIActionBtn m_CancelResearchButton;

    public UIActionBtn m_ReviewResearchButton;

    public UIActionBtn m_SelectNewZombie;

    public SpriteText m_ShowingResults;

    public SpriteText m_DirectSpecimenStats;

    public UnityEngine.GameObject m_NewReaction;

    public UnityEngine.GameObject m_NewReactionName;

    public UnityEngine.GameObject m_NewReactionLabel;

    public UnityEngine.GameObject m_MenuBarA;

    public UnityEngine.GameObject m_MenuBarB;

    public DTFlashAnimator m_WoodArm;

    public DTFlashAnimator m_KillSequence;

    public UIActionBtn m_MenuRangeButton;

    public UIActionBtn m_MenuResumeButton;

    public UIActionBtn m_MenuNewGameButton;

    public UnityEngine.GameObject m_MenuTitle;

    public UnityEngine.GameObject m_UpdateMessageContainer;

    public UnityEngine.Camera m_Camera;

    public UnityEngine.GameObject m_Flash;

    private System.Single m_fFlashSpeed;

    public UnityEngine.GameObject m_ConfirmationDialog;

    /// <summary>
    /// Starts at 0, which equals Confirmation_NewGame, so before any assignment it already matches
    /// that value.
    /// </summary>
    private System.Int32 m_iConfirmedItem;

    public UnityEngine.GameObject m_MessageBox;

    /// <summary>
    /// An untyped UnityScript Array with no initializer, so it is null until code creates it. Its
    /// elements come back as object and need a cast before use.
    /// </summary>
    private UnityScript.Lang.Array m_MessageBoxes;

    public SpriteText m_Points;

    public UnityEngine.AudioSource m_MusicSoundSource;

    public UnityEngine.AudioSource m_SFXSoundSource;

    public UnityEngine.AudioSource m_CrucialSFXSoundSource;

    public UnityEngine.AudioSource m_StorySFXSoundSource;

    public UnityEngine.AudioSource m_VoicesSoundSource;

    public UnityEngine.AudioSource m_CrucialVoicesSoundSource;

    private UnityEngine.GameObject m_MenuItemWeapons;

    private UnityEngine.GameObject m_MenuItemFood;

    private UnityEngine.GameObject m_MenuItemObjects;

    private UnityEngine.GameObject m_MenuItemOptions;

    private UnityEngine.GameObject m_MenuItemResearch;

    private UnityEngine.GameObject m_MenuItemResearchItems;

    private UnityEngine.GameObject m_MenuItemResearchTechniques;

    private UnityEngine.GameObject m_MenuItemResearchSpecimen;

    private UnityEngine.GameObject m_MenuItemResearchTapes;

    private UnityEngine.GameObject m_MenuItemResearchNotes;

    private UnityEngine.GameObject m_MenuItemData;

    private UnityEngine.GameObject m_MenuItemObjectives;

    private UnityEngine.GameObject m_MenuItemDataSpecimen;

    private UnityEngine.GameObject m_MenuItemDataLogs;

    private UnityEngine.GameObject m_MenuItemDataTapes;

    private UnityEngine.GameObject m_MenuItemDataNotes;

    private UnityEngine.GameObject m_MenuItemDataAchievements;

    private UnityEngine.GameObject m_MenuItemDataStats;

    private UnityEngine.GameObject m_MenuItemDataCredits;

    private UnityEngine.GameObject m_MenuItemMenu;

    private SpriteText m_MenuItemResearchItemsLabel;

    private SpriteText m_MenuItemResearchTechniquesLabel;

    private SpriteText m_MenuItemResearchSpecimenLabel;

    private SpriteText m_MenuItemResearchTapesLabel;

    private SpriteText m_MenuItemResearchNotesLabel;

    private SpriteText m_MenuItemResearchLabel;

    public UIActionBtn m_HeadTarget;

    public UIActionBtn m_TorsoTarget;

    public UIActionBtn m_LeftArmTarget;

    public UIActionBtn m_RightArmTarget;

    public UIActionBtn m_LeftLegTarget;

    public UIActionBtn m_RightLegTarget;

    public UIActionBtn m_LegsTarget;

    public UIActionBtn m_GroundTarget;

    /// <summary>
    /// Created inline, so it exists and is empty as soon as the instance is constructed. Hashtable
    /// keys are matched with Equals and GetHashCode. Calling Add with a key already present throws,
    /// while assigning through the indexer replaces the old value.
    /// </summary>
    private System.Collections.Hashtable m_ItemIconsHash = new System.Collections.Hashtable();

    private UnityScript.Lang.Array m_ItemAssets = new UnityScript.Lang.Array();

    private UnityEngine.Transform m_ItemAssetsContainer;

    private UnityEngine.TextAsset m_AnimContainer;

    /// <summary>
    /// Strings default to null, not to an empty string, so reading one before assignment yields
    /// null.
    /// </summary>
    private System.String m_szAnimContainerData;

    private System.String m_szAnimContainerName;

    /// <summary>
    /// Public but NonSerialized, so unlike the Inspector-wired Transforms above it is null at load.
    /// It must be assigned in code before use.
    /// </summary>
    [System.NonSerialized]
    public UnityEngine.Transform m_SoundContainer;

    private System.Int32 m_iSoundIndex;

    /// <summary>
    /// m_AllItems and m_AllItemsHash are separate objects that both start empty. Nothing in their
    /// declarations keeps them in step.
    /// </summary>
    private UnityScript.Lang.Array m_AllItems = new UnityScript.Lang.Array();

    private System.Collections.Hashtable m_AllItemsHash = new System.Collections.Hashtable();

    /// <summary>
    /// Starts at 0, the value of Mode_Menu, and is hidden from the Inspector by NonSerialized.
    /// </summary>
    [System.NonSerialized]
    public System.Int32 m_iMode;

    /// <summary>
    /// Starts at 0, which is not Section_Menu (1), so it matches no section value of 1 until code
    /// assigns it.
    /// </summary>
    private System.Int32 m_iSection;

    private UnityEngine.AudioClip m_RecorderSound;

    private System.Int32 m_iRecorderNextSection;

    private System.Int32 m_iRecorderMode;

    private System.String m_szRecorderTitle;

    private System.Boolean m_bRecorderInDownMode;

    private System.String m_szRecorderSubtitles;

    private System.Boolean m_bRecorderIsUp;

    private System.Boolean m_bIsRecorderSoundStory;

    private System.Int32 m_iReactionNextSection;

    private ZGItem m_DetailedItem;

    private System.Int32 m_iItemDetailsNextSection;

    private System.Int32 m_iItemDetailsSection;

    /// <summary>
    /// Serialized array whose length is whatever was set in the Inspector. Indexing past that
    /// length throws IndexOutOfRangeException.
    /// </summary>
    public UnityEngine.GameObject[] m_AchievementSlots;

    /// <summary>
    /// Both page fields start at 0, so before anything computes the page count it reads as zero
    /// pages.
    /// </summary>
    private System.Int32 m_iAchievementPage;

    private System.Int32 m_iNbAchievementPages;

    private ZGItem m_ActiveItem;

    private ZGReaction m_ActiveReaction;

    private ZGItemWeapon m_ActiveWeapon;

    private System.Int32 m_iActiveWeaponTarget;

    private System.String m_szNoteTitle;

    private System.String m_szNoteMessage;

    private System.Int32 m_iNoteType;

    private System.Int32 m_iNoteNextSection;

    private System.Boolean m_bShowingStoryNote;

    private UnityEngine.AudioClip m_Voice;

    private UnityEngine.AudioClip m_StoryVoice;

    public UnityEngine.AudioSource m_ZombieVoice;

    private ZGZombieVoices m_ZombieVoices;

    private UnityEngine.Transform m_SoundFromPrefab;

    private UnityEngine.Transform m_LoadedMusic;

    private System.Boolean m_bWoodAimAtZombie;

    private System.Boolean m_bWoodShootZombie;

    private System.Boolean m_bWoodAimDown;

    private System.Boolean m_bKillSequenceFinished;

    private System.Int32 m_iTotalActions;

    private System.Int32 m_iTotalReactions;

    private System.Int32 m_iTotalTapes;

    private System.Int32 m_iTotalNotes;

    private System.Int32 m_iSpecimenDataNextSection;

    private System.Int32 m_iZombieSelectionSlideDir;

    public UnityEngine.GameObject m_ZombieSelectionScrolling;

    /// <summary>
    /// Unlike m_TweenParams, this Hashtable has no initializer and is null until assigned.
    /// </summary>
    private System.Collections.Hashtable m_ZombieSelectionScrollingParams;

    private System.Single m_fSelectionRoomBGPosX;

    private System.Single m_fSelectionRoomFGPosX;

    private System.Single m_fSelectionRoomZombies1PosX;

    private System.Single m_fSelectionRoomZombies2PosX;

    private System.Single m_fZombiePosX;

    private System.Single m_fOriginalZombiePosX;

    private System.Single m_fZombiePosY;

    private System.Single m_fZombieShadowPosY;

    private System.Single m_fScenePosY;

    private System.Boolean m_bMenuSlidingDown;

    /// <summary>
    /// m_UpdateMessages and m_UpdateMessageSounds are two Arrays with no initializer, so both are
    /// null until created. Nothing in their types ties an entry in one to an entry in the other.
    /// </summary>
    private UnityScript.Lang.Array m_UpdateMessages;

    private UnityScript.Lang.Array m_UpdateMessageSounds;

    private System.Single m_fUpdateMessageDelay;

    private System.String m_szSubtitles;

    /// <summary>
    /// Created inline, so it is empty rather than null from construction, unlike m_MessageBoxes and
    /// m_UpdateMessages.
    /// </summary>
    private UnityScript.Lang.Array m_SubtitleLines = new UnityScript.Lang.Array();

    public SpriteText m_Subtitles;

    public UnityEngine.GameObject m_SubtitlesBar;

    public UIScrollList m_SubtitlesList;

    /// <summary>
    /// Starts at 1 rather than the float default of 0. Being private, this initializer is the value
    /// every new instance begins with.
    /// </summary>
    private System.Single m_fZoom = 1;

    /// <summary>
    /// NonSerialized public bools like this one start false and do not appear in the Inspector.
    /// </summary>
    [System.NonSerialized]
    public System.Boolean m_bForceAgressiveIdle;

    private System.Boolean m_bShowingNewReaction;

    private System.Boolean m_bShowingNewNote;

    private System.Boolean m_bPlayingNewTape;

    [System.NonSerialized]
    public System.Boolean m_bBreakingJaw;

    private System.Int32 m_iNotEnoughPointsVoice;

    private System.Int32 m_iResearchCompletedVoice;

    private System.Int32 m_iNewItemUnlockedVoice;

    private System.Int32 m_iAlphaNoteVoice;

    private System.Int32 m_iTechniqueResearchedVoice;

    private UnityEngine.Transform m_VoicePrefab;

    private UnityEngine.Transform m_LoadedVoicePrefab;

    /// <summary>
    /// SequentialArray and RandomHat fields have no initializer and are null until code builds
    /// them. Their picking behaviour belongs to those types, not to these declarations.
    /// </summary>
    private SequentialArray m_SwingGruntVoices;

    private SequentialArray m_PaperSounds;

    private SequentialArray m_WriteSounds;

    private RandomHat m_MenuZombieSounds;

    private System.Single m_fMenuZombieSoundTimer;

    public UnityEngine.AudioSource m_MenuZombieSoundSource;

    private RandomHat m_StorageZombieSounds;

    private System.Single m_fStorageZombieSoundTimer;

    public UnityEngine.AudioSource m_StorageZombieSoundA;

    public UnityEngine.AudioSource m_StorageZombieSoundB;

    public UnityEngine.AudioSource m_StorageZombieSoundC;

    private RandomHat m_AngryShortMoans;

    private RandomHat m_AngryLongMoans;

    private RandomHat m_AngryShrieks;

    private RandomHat m_NormalShortMoans;

    private RandomHat m_NormalLongMoans;

    private RandomHat m_PassiveShortMoans;

    private RandomHat m_PassiveLongMoans;

    private RandomHat m_CuriousMoans;

    private RandomHat m_PainShrieks;

    private SequentialArray m_PassiveShortFanFastVoices;

    private SequentialArray m_BarkVoices;

    private SequentialArray m_MicMoanSounds;

    private UnityEngine.AudioClip m_NormalFanVoice;

    private UnityEngine.AudioClip m_AngryFanVoice;

    private UnityEngine.AudioClip m_PassiveLongFanVoice;

    private UnityEngine.AudioClip m_PassiveShortFanVoice;

    private UnityEngine.AudioClip m_HelloVoice1;

    private UnityEngine.AudioClip m_HelloVoice2;

    private SequentialArray m_MeatCrunchSounds;

    [System.NonSerialized]
    public SequentialArray m_LimbRipSounds;

    private SequentialArray m_ImpressedVoices;

    private SequentialArray m_ApprovalVoices;

    /// <summary>
    /// m_iMusicMood below starts at 0, which equals Mood_Normal. m_fNoMusicTime and m_fNoMusicDelay
    /// both start at 0.
    /// </summary>
    private RandomHat m_MusicsNormal;

    private RandomHat m_MusicsPassive;

    private RandomHat m_MusicsAgressive;

    private System.Single m_fNoMusicTime;

    private System.Single m_fNoMusicDelay;

    private System.Int32 m_iMusicMood;

    private RandomHat m_IdleAnimsNormal;

    private RandomHat m_IdleAnimsPassive;

    private RandomHat m_IdleAnimsAgressive;

    /// <summary>
    /// Created inline and empty. Because it is a single Hashtable kept on the instance, it holds
    /// entries from earlier use unless code clears or overwrites them.
    /// </summary>
    private System.Collections.Hashtable m_TweenParams = new System.Collections.Hashtable();

    /// <summary>
    /// Starts at 1 rather than 0.
    /// </summary>
    private System.Single m_fTargetMixVolume = 1;

    /// <summary>
    /// Public and serialized, so the 1 here is only the default for a freshly added component. A
    /// value saved in the scene or edited in the Inspector replaces it.
    /// </summary>
    public System.Single m_fZoomFactor = 1;

    private System.String m_szBundlePath;

    private System.String m_szSeparator;

    /// <summary>
    /// Five UnityEngine.WWW handles, each null until code creates a request. A WWW must report
    /// isDone before results such as its text or assetBundle are read.
    /// </summary>
    private UnityEngine.WWW m_ItemAssetsWWW;

    private UnityEngine.WWW m_SoundContainerWWW;

    private UnityEngine.WWW m_AnimContainerWWW;

    private UnityEngine.WWW m_ZombieWWW;

    private UnityEngine.WWW m_ZombieVoiceWWW;

    /// <summary>
    /// Initialized from LoadingMode_None, so it is 0 when the instance is created. The static is
    /// read only at that moment, so a later change to LoadingMode_None does not alter this field.
    /// </summary>
    private System.Int32 m_iLoadingMode = LoadingMode_None;

    private System.String m_szBasicAnim;

    private System.String m_szDesiredAnim;

    /// <summary>
    /// Created inline as an empty Array, so it can be appended to without a null check.
    /// </summary>
    private UnityScript.Lang.Array m_AnimData = new UnityScript.Lang.Array();

    private ZGReaction m_ValidReaction;

    private System.Boolean m_bHasSeenReaction;

    public UIManager m_UIManager;

    public UnityEngine.GameObject m_LoadingLabel;

    /// <summary>
    /// NonSerialized, so it is null until runtime code assigns it.
    /// </summary>
    [System.NonSerialized]
    public ZGAssetsDB m_AssetsDB;

    private System.Int32 m_iForcedState;

    /// <summary>
    /// One static slot shared by every ZGGame object. It is null until code stores an instance in
    /// it, and a later store replaces the earlier one.
    /// </summary>
    [System.NonSerialized]
    public static ZGGame m_Instance;
}
