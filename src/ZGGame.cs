
public partial class ZGGame : DTMonoBehaviour
{
	///////////
	// Modes //
	///////////
	public static System.Int32 Mode_Play = 1;
	/// <summary>
	/// The ids and tunables in this class are plain static fields rather than const, so C# switch
	/// case labels cannot use them and any code can reassign them at run time; comparisons against
	/// them have to be written with == or if.
	/// </summary>
	public static System.Int32 Mode_SelectZombie = 2;

	//////////////
	// Sections //
	//////////////
	// 0 is the title screen state (m_iSection starts at 0 and GoToMenu leaves it there), so that
	// the first SetSection(Section_Menu) after the title really switches section and loads the menu list.
	public static System.Int32 Section_GoToMenu = 0;
	/// <summary>
	/// The sections listed here run from 2 to 27 with no gap. The host's Busy() counts m_iSection
	/// equal to Section_Reaction (26) as still busy, so its Settle() keeps running frames for as
	/// long as the game stays in that section, up to its 3600-frame limit.
	/// </summary>
	public static System.Int32 Section_Objectives = 2;
	public static System.Int32 Section_Weapons = 3;
	public static System.Int32 Section_WeaponTargeting = 4;
	public static System.Int32 Section_Food = 5;
	public static System.Int32 Section_Objects = 6;
	public static System.Int32 Section_Research = 7;
	public static System.Int32 Section_ResearchItems = 8;
	public static System.Int32 Section_ResearchTechniques = 9;
	public static System.Int32 Section_ResearchInProgress = 10;
	public static System.Int32 Section_Data = 11;
	public static System.Int32 Section_DataSpecimen = 12;
	public static System.Int32 Section_DataLogs = 13;
	public static System.Int32 Section_DataTapes = 14;
	public static System.Int32 Section_DataNotes = 15;
	public static System.Int32 Section_DataAchievements = 16;
	public static System.Int32 Section_DataStats = 17;
	public static System.Int32 Section_DataCredits = 18;
	public static System.Int32 Section_Options = 19;
	public static System.Int32 Section_ItemDetails = 20;
	public static System.Int32 Section_Note = 21;
	public static System.Int32 Section_Recorder = 22;
	public static System.Int32 Section_RecorderToRecorder = 23;
	public static System.Int32 Section_StoryDialog = 24;
	public static System.Int32 Section_HandsDown = 25;
	public static System.Int32 Section_Reaction = 26;
	public static System.Int32 Section_ReadyToSelectZombie = 27;

	/////////////
	// Targets //
	/////////////
	public static System.Int32 Target_Head = 1;
	/// <summary>
	/// Target ids 1 to 8 follow the same order as the host's target buttons, m_HeadTarget through
	/// m_GroundTarget, each of which it wires to the matching On...Target method.
	/// </summary>
	public static System.Int32 Target_Torso = 2;
	public static System.Int32 Target_LeftArm = 3;
	public static System.Int32 Target_RightArm = 4;
	public static System.Int32 Target_LeftLeg = 5;
	public static System.Int32 Target_RightLeg = 6;
	public static System.Int32 Target_Legs = 7;
	public static System.Int32 Target_Ground = 8;

	///////////////////
	// Technique ids //
	///////////////////
	public static System.Int32 Technique_ResearchCost = 1;
	/// <summary>
	/// Ids 1 to 6 line up, in order, with rows 1 to 6 of TechniqueInfos, five entries per row:
	/// Technique_ResearchCost with Lab Organization, Technique_ResearchRate with Research Methods,
	/// Technique_RewardModifier with Data Analysis, then Mood, Humanity and Nourishment Studies. A
	/// row r starts at entry 5 * r, so Technique_Mood (4) starts at entry 20.
	/// </summary>
	public static System.Int32 Technique_ResearchRate = 2;
	public static System.Int32 Technique_RewardModifier = 3;
	/// <summary>
	/// TechniqueUnlockInfos holds these ids by story level: RewardModifier at level 4, ResearchCost
	/// at 6, ResearchRate at 8, Mood at 11, Hunger at 14 and Humanity at 17; all other levels hold
	/// -1. E.g. level 4 gives 3, whose row starts with "Data\nAnalysis" and the text about RP
	/// rewards.
	/// </summary>
	public static System.Int32 Technique_Mood = 4;
	public static System.Int32 Technique_Humanity = 5;
	public static System.Int32 Technique_Hunger = 6;
	/// <summary>
	/// Equals the number of rows in TechniqueInfos (35 entries, five per row).
	/// </summary>
	public static System.Int32 Technique_Max = 7;

	///////////////////
	// Loading modes //
	///////////////////
	public static System.Int32 LoadingMode_FirstZombie = 1;
	/// <summary>
	/// The host keeps running frames while m_iLoadingMode differs from LoadingMode_None, so a load
	/// started in any mode that is not None holds its Settle() until the game clears the mode or
	/// 3600 frames (two minutes at 30 per second) go by.
	/// </summary>
	public static System.Int32 LoadingMode_SelectionZombie = 2;
	public static System.Int32 LoadingMode_NextZombie = 3;
	public static System.Int32 LoadingMode_Reaction = 4;
	public static System.Int32 LoadingMode_PostReactionIdle = 5;

	///////////
	// Moods //
	///////////
	public static System.Int32 Mood_Unset = -1;
	/// <summary>
	/// The spelling Agressive is the one shared by the idle anim names agressive_idle_1 and
	/// agressive_idle_2 and by the m_MusicsAgressive and m_IdleAnimsAgressive pools that Awake
	/// builds.
	/// </summary>
	public static System.Int32 Mood_Agressive = 1;
	public static System.Int32 Mood_Passive = 2;

	////////////////
	// Note types //
	////////////////
	public static System.Int32 NoteType_AlphaNote = 1;
	/// <summary>
	/// These values fill the last column of AlphaNotesInfos (fifth of five entries per note) and of
	/// NoteInfos (third of three); e.g. the Torn Page note is NoteType_Scribble, 3, and the Memo
	/// from Wood is NoteType_Document, 2.
	/// </summary>
	public static System.Int32 NoteType_Document = 2;
	public static System.Int32 NoteType_Scribble = 3;

	////////////////////
	// Story note ids //
	////////////////////
	public static System.Int32 Note_TutorialData = 1;
	/// <summary>
	/// Ids 1 to 11 line up with NoteInfos rows 1 to 11, three entries per row, so id n starts at
	/// entry 3 * n: Note_TutorialData (1) starts at entry 3, "Data Archive", and Note_Suicide (10)
	/// at entry 30, the letter from Pvt. Dunn. Row 0, "Research Protocol", has none of these ids.
	/// </summary>
	public static System.Int32 Note_TutorialItemsSpecimenData = 2;
	public static System.Int32 Note_TutorialTechniques = 3;
	public static System.Int32 Note_TutorialAlphaTeam = 4;
	public static System.Int32 Note_TutorialAmmo = 5;
	public static System.Int32 Note_TutorialResearchSpeed = 6;
	public static System.Int32 Note_TutorialAdvancedReactions = 7;
	public static System.Int32 Note_TutorialReactionRequirements = 8;
	public static System.Int32 Note_TutorialControl = 9;
	public static System.Int32 Note_Suicide = 10;
	public static System.Int32 Note_DeathThreat = 11;

	////////////////////
	// Research types //
	////////////////////
	// None is 0: ZGPlayerInfo.Reset() clears m_iResearchType to 0.
	public static System.Int32 ResearchType_None = 0;
	/// <summary>
	/// Specimen through Note take 2 to 5, so none of them equals ResearchType_None; an
	/// m_iResearchType that has been cleared to 0 never matches one of these project kinds.
	/// </summary>
	public static System.Int32 ResearchType_Specimen = 2;
	public static System.Int32 ResearchType_Technique = 3;
	public static System.Int32 ResearchType_Tape = 4;
	public static System.Int32 ResearchType_Note = 5;

	////////////////////
	// Recorder modes //
	////////////////////
	public static System.Int32 RecorderMode_Play = 1;

	/////////////////////////
	// Update message tags //
	/////////////////////////
	public static System.Int32 ColorVeryBad = 0;
	/// <summary>
	/// Tags rank an update message from very bad (0) to very good (4), one step apart.
	/// </summary>
	public static System.Int32 ColorBad = 1;
	public static System.Int32 ColorNeutral = 2;
	public static System.Int32 ColorGood = 3;
	public static System.Int32 ColorVeryGood = 4;

	///////////////////////
	// Counts and levels //
	///////////////////////
	public static System.Int32 NbZombies = 10;
	/// <summary>
	/// Counts match the tables below: ZombieBackgrounds has 10 rows, and ResearchLogInfos (two
	/// entries per level), ItemUnlockInfos, TechniqueUnlockInfos, ActionGoals, ReactionGoals,
	/// TapeGoals and NoteGoals each cover 26 story levels, indexed 0 to 25.
	/// </summary>
	public static System.Int32 NbStoryLevels = 26;
	public static System.Int32 NbReactionsToShow = 10;
	/// <summary>
	/// Awake turns this into m_iNbAchievementPages with a rounded-up division over
	/// ZGAchievement.Max.
	/// </summary>
	public static System.Int32 NbAchievementsPerPage = 8;
	public static System.Int32 MaxPoints = 300;
	public static System.Int32 MaxItemResearchLevel = 3;
	/// <summary>
	/// Matches each TechniqueInfos row: four research costs, one per level from 0 to 3, and five
	/// modifiers, one per level from 0 to 4, where level 0 is always 1.0.
	/// </summary>
	public static System.Int32 MaxTechniqueLevel = 4;
	public static System.Int32 ItemResearchStoryLevel = 4;

	//////////////
	// Tunables //
	//////////////
	public static System.Single ResearchRate = 0.01f;
	/// <summary>
	/// Appropriate and preferred items are the third and fourth entries of a ZombieBackgrounds row;
	/// e.g. the first row finds ChunkOfMeat, Fork, Knife, Eggs and Carrot appropriate and prefers
	/// Kebab and Pie.
	/// </summary>
	public static System.Single AppropriateItemBonus = 1.5f;
	public static System.Single PreferredItemBonus = 2f;
	public static System.Single UpdateMessageDelay = 0.75f;
	public static System.Single UpdateMessageAlphaRate = 0.5f;
	public static System.Single UpdateMessageHeight = 12f;
	public static System.Single MenuZombieSoundDelayMin = 4f;
	public static System.Single MenuZombieSoundDelayRandom = 8f;
	public static System.Single StorageZombieSoundDelayMin = 2f;
	public static System.Single StorageZombieSoundDelayRandom = 6f;

	////////////
	// Layout //
	////////////
	public static System.Single HiddenListPosY = -200f;
	/// <summary>
	/// Lists park at y -200 and show at -70. The host's Screen() leaves out any list whose y equals
	/// HiddenListPosY exactly, so a list parked at any other y still prints its items.
	/// </summary>
	public static System.Single ListPosY = -70f;
	public static System.Single MenuPosY = -75f;
	public static System.Single BackButtonPosYOffset = 42f;
	public static System.Single HiddenResearchPanelPosY = -200f;
	public static System.Single ResearchPanelPosY = -70f;
	public static System.Single GoToStorageRoomHiddenPosY = -200f;
	public static System.Single GoToStorageRoomPosY = -70f;
	/// <summary>
	/// The host's Visible() treats anything under m_Notepad, m_Recorder or m_ResearchPanel as off
	/// screen only while that panel's y equals NotePadHiddenPosY, RecorderHiddenPosY or
	/// HiddenResearchPanelPosY exactly; a notepad still on its way, e.g. at y -259, counts as on
	/// screen, and its buttons can be pressed.
	/// </summary>
	public static System.Single NotePadHiddenPosY = -260f;
	public static System.Single NotePadPosY = 0f;
	/// <summary>
	/// The recorder has three stops: hidden at -260, up at -25 and down at -130.
	/// </summary>
	public static System.Single RecorderHiddenPosY = -260f;
	public static System.Single RecorderPosY = -25f;
	public static System.Single RecorderDownPosY = -130f;
	public static System.Single SceneMenuPosY = -1000f;
	public static System.Single ZombiePosX = 0f;
	public static System.Single ZombiePosY = 10f;
	public static System.Single ZombiePosZ = 10f;
	public static System.Single ZombieSelectionScrollWidth = 480f;
	public static System.Single SelectionRoomBGWidth = 512f;
	public static System.Single SelectionRoomFGWidth = 1024f;
	public static System.Single SelectionRoomZombies1Width = 768f;
	public static System.Single SelectionRoomZombies2Width = 640f;

	/////////////
	// Strings //
	/////////////
	public static System.String EmptyString = "";
	public static System.String PercentageLabel = "%";
	public static System.String PostShowingResultsSubtitles = "Wood: That's it? It plays, it eats, it sulks. That is not a cure and it's not a weapon either. Alpha Team showed me the same tricks. You get one more chance, doc. Don't waste my men's food on it.";
	public static System.String PostKillSequenceSubtitles = "He's dead. Wood is dead. I didn't even think, I just pulled the trigger. His men must have heard the shots, they'll come down here. Let them come. I'm not stopping now. I need a new specimen.";

	//////////////////
	// Recorder FFT //
	//////////////////
	public float[] AudioBytes = new float[2048];

	/////////////////////
	// Technique table //
	/////////////////////
	// Per technique: name, cost to research from level i (i = 0..MaxTechniqueLevel-1),
	// modifier at level i (i = 0..MaxTechniqueLevel, level 0 = 1), icon, unlock text.
	public static UnityScript.Lang.Array TechniqueInfos = new UnityScript.Lang.Array(new object[] {
		"Workflow\nOptimization",	new UnityScript.Lang.Array(new object[] { 150, 250, 400, 550 }),	new UnityScript.Lang.Array(new object[] { 1.0f, 1.0f, 1.5f, 2.0f, 3.0f }),		"TechniqueMaxRP",			"New technique to research: Workflow Optimization (maximum RP).",
		"Lab\nOrganization",		new UnityScript.Lang.Array(new object[] { 100, 200, 350, 500 }),	new UnityScript.Lang.Array(new object[] { 1.0f, 0.9f, 0.8f, 0.7f, 0.6f }),		"TechniqueResearchCost",	"New technique to research: Lab Organization (research costs).",
		"Research\nMethods",		new UnityScript.Lang.Array(new object[] { 100, 200, 350, 500 }),	new UnityScript.Lang.Array(new object[] { 1.0f, 1.25f, 1.5f, 1.75f, 2.0f }),	"TechniqueResearchRate",	"New technique to research: Research Methods (research speed).",
		"Data\nAnalysis",			new UnityScript.Lang.Array(new object[] { 100, 200, 350, 500 }),	new UnityScript.Lang.Array(new object[] { 1.0f, 1.1f, 1.25f, 1.4f, 1.6f }),		"TechniqueRewardModifier",	"New technique to research: Data Analysis (RP rewards).",
		"Mood\nStudies",			new UnityScript.Lang.Array(new object[] { 100, 200, 350, 500 }),	new UnityScript.Lang.Array(new object[] { 1.0f, 1.25f, 1.5f, 1.75f, 2.0f }),	"TechniqueMood",			"New technique to research: Mood Studies (mood alterations).",
		"Humanity\nStudies",		new UnityScript.Lang.Array(new object[] { 100, 200, 350, 500 }),	new UnityScript.Lang.Array(new object[] { 1.0f, 1.25f, 1.5f, 1.75f, 2.0f }),	"TechniqueHumanity",		"New technique to research: Humanity Studies (humanity alterations).",
		"Nourishment\nStudies",		new UnityScript.Lang.Array(new object[] { 100, 200, 350, 500 }),	new UnityScript.Lang.Array(new object[] { 1.0f, 1.25f, 1.5f, 1.75f, 2.0f }),	"TechniqueHunger",			"New technique to research: Nourishment Studies (hunger alterations)."
	});

	// Cost of specimen research level 1 and level 2
	public static UnityScript.Lang.Array SpecimenResearchInfos = new UnityScript.Lang.Array(new object[] { 100, 250 });

	///////////////////
	// Research logs //
	///////////////////
	// Per story level: title, subtitles (levels 22 and 24 are story dialogs)
	public static UnityScript.Lang.Array ResearchLogInfos = new UnityScript.Lang.Array(new object[] {
		"Log 00 - Arrival",				"Research log, day one. Wood's men have secured the old lab on the lowest floor of the complex. The equipment is dated but it works. My task is simple: understand the infected and find anything that could stop this crisis. A few captured specimens are chained in the storage room next door. Time to choose my first subject.",
		"Log 01 - First Specimen",		"The specimen is chained and secured. So far it only reacts to movement and noise. I have a small stock of items to start with: my pistol, a stick, a beach ball, some food and a book. I'll write my protocol down in my notepad so I don't lose track.",
		"Log 02 - First Results",		"The specimen reacts differently to every item I give it, and each reaction I record is worth research points. New reactions are worth much more. From now on I'll keep my recordings and statistics in a proper data archive.",
		"Log 03 - Patterns",			"I'm starting to see patterns. Each item triggers a small set of reactions, and the specimen's condition decides which one I get. I need to study my items in detail, and the specimen itself.",
		"Log 04 - Workflow",			"I'm wasting too much time. My methods are sloppy and I can't hold on to all the points I earn. If I refine my techniques, every test will count for more.",
		"Log 05 - Alpha Team",			"Wood finally told me. I'm not the first one to work in this lab. A research group, the Alpha Team, was here before me. They vanished, but they left tapes and notes all over the complex. If I can recover them, they could save me months of work.",
		"Log 06 - Supplies",			"Wood's patrol came back from the surface with new supplies. Hold on, someone is at the door. Wood: How's the pet project, doc? I need results, not recordings. Keep that thing chained. Sorry about that. Wood comes by more often these days. Anyway, I can now requisition new items for my research.",
		"Log 07 - Rationing",			"Supplies are limited. Every item I use is consumed, and getting more costs research points. I have to plan my tests carefully.",
		"Log 08 - Time",				"Research takes time, and I can only run one project at a time. The Alpha Team had ways to speed things up. I'll have to find my own.",
		"Log 09 - Breakthrough",		"Incredible. With a fully researched item, the specimen did something I had never seen: a complex, almost deliberate behaviour. I'm calling these advanced reactions.",
		"Log 10 - Tape Review",			"For the archive, I'm playing back part of an Alpha Team tape. Alpha Team: Subject four only performed the sequence after it had experienced the other items first. It remembers. That's it. Some reactions need the specimen to have experienced other reactions before. That explains a lot.",
		"Log 11 - Control",				"I can steer the specimen: its mood, its hunger, even a trace of humanity. If I control those, I control which reactions I get. But repeating the same test over and over gives poorer results.",
		"Log 12 - Loss",				"Private Dunn was found dead in his quarters this morning. He left a letter. Wood gave it to me without a word. I don't know what he expects me to do with it.",
		"Log 13 - Cutbacks",			"Wood cut my rations again. He says the lab is a luxury the group can't afford. I'll keep working. The tapes say the Alpha Team was close to something.",
		"Log 14 - Eye Contact",			"The specimen looked at me today. Not through me, at me. For a second I could swear there was someone in there.",
		"Log 15 - Alpha's Fate",		"The Alpha Team's notes are getting darker. Their leader wrote that Wood wanted a weapon, not a cure. Then the notes just stop.",
		"Log 16 - Guards",				"Two of Wood's men now stand guard at the lab door. They say it's for my safety. They never look at the specimen, only at me.",
		"Log 17 - Who They Were",		"The specimens keep traces of who they were. A musician reacts to instruments, a cook to food. Knowing their past changes everything.",
		"Log 18 - Ashes",				"I found the Alpha Team's lab coats in the incinerator room. Burned. I don't think they ever left this complex.",
		"Log 19 - Nightmares",			"I keep dreaming of the storage room. Rows of chained specimens, and Wood walking between them with his pistol. I wake up before he stops.",
		"Log 20 - Warning",				"Someone slipped a note under my door last night. I know the handwriting is meant to scare me. It works.",
		"Log 21 - Ultimatum",			"Wood wants a demonstration. He'll come down himself to see what the specimen can do. If he doesn't like what he sees, I know how this ends. I'd better have results to show him.",
		"Demonstration",				"Wood: So this is where my men's food goes. Alright doc, show me what that thing can do. No guns. I want to see your research, not target practice. Go on, I'm watching.",
		"Log 23 - Last Chance",			"Wood left without another word. His men emptied the armory this morning. I know now what the Alpha Team found out too late. I'm keeping my pistol close.",
		"Wood's Verdict",				"Wood: I've seen enough, doc. Months of food, ammunition and men, for a corpse that plays with toys. Marsh gave me the same excuses. Step away from it. There. Research terminated. Now, about you.",
		"Log 25 - Alone",				"Wood's men came for me. In the fight, the specimens in the storage room got loose. None of Wood's men made it. The complex is quiet now. Whether Wood and his men wanted to help my research or not, they do now."
	});

	/////////////////
	// Alpha tapes //
	/////////////////
	// Per tape: title, speaker, subtitles
	public static UnityScript.Lang.Array AlphaTapesInfos = new UnityScript.Lang.Array(new object[] {
		"Alpha Tape 01 - Setup",			"Dr. Marsh",	"Alpha Team, day one. The lab is running and the first specimens are in storage. The military says we have all the time we need.",
		"Alpha Tape 02 - Stimuli",			"Dr. Okafor",	"The specimens respond to food and objects, not only to threats. The response changes with how agitated they are. We need to measure that properly.",
		"Alpha Tape 03 - Mood Scale",		"Dr. Okafor",	"We've defined a mood scale, from aggressive to passive. Push a specimen far enough either way and its behaviour changes completely.",
		"Alpha Tape 04 - Hunger",			"Dr. Lindqvist",	"A starved specimen and a fed specimen are two different animals. Hunger changes which reactions we can trigger.",
		"Alpha Tape 05 - Traces",			"Dr. Marsh",	"Subject six hummed today. The same three notes, every time we gave it the radio. Something of the person is still in there.",
		"Alpha Tape 06 - Humanity",			"Dr. Marsh",	"I'm calling it humanity, for lack of a better word. It can be raised. Slowly, patiently, but it can be raised.",
		"Alpha Tape 07 - Wood",				"Sam Pruitt",	"Wood came down again. He asked how long before the specimens can be trained to follow orders. Doctor Marsh told him that's not what we're doing here.",
		"Alpha Tape 08 - Cutbacks",			"Sam Pruitt",	"Our supplies were cut in half today. No explanation. Doctor Marsh says we keep going.",
		"Alpha Tape 09 - Memory",			"Dr. Okafor",	"The specimens learn. Show them one thing, and later they use another thing the same way. They remember what they've experienced.",
		"Alpha Tape 10 - Demonstration",	"Dr. Marsh",	"Wood wants a demonstration tomorrow. I'll show him the humanity results. If he can't see what this means, nobody will.",
		"Alpha Tape 11 - Aftermath",		"Dr. Lindqvist",	"He shot the specimen right in front of us. He said we were wasting resources. Doctor Marsh went to his office to talk to him. She hasn't come back.",
		"Alpha Tape 12 - Last Recording",	"Sam Pruitt",	"If anyone finds this: Wood's men are at the door. Don't trust him. Hide your results. Don't give him what he wants."
	});

	// Tape index found at each tape research
	public static UnityScript.Lang.Array AlphaTapeUnlockOrder = new UnityScript.Lang.Array(new object[] { 0, 2, 1, 3, 6, 4, 5, 8, 7, 9, 11, 10 });

	/////////////////
	// Alpha notes //
	/////////////////
	// Per note: list name, author, title, text, note type
	public static UnityScript.Lang.Array AlphaNotesInfos = new UnityScript.Lang.Array(new object[] {
		"Intake Form",			"Dr. Okafor",	"Specimen Intake Form",		"Subject 1. Adult male, found in the north wing. Restrained without incident.\n\nAssigned to Dr. Okafor.",																		NoteType_Document,
		"Mood Chart",			"Dr. Okafor",	"Mood Chart",				"Below 20: aggressive.\nAbove 80: passive.\n\nIn between, the subject's mood wavers and can tip either way.",																NoteType_AlphaNote,
		"Shopping List",		"Sam Pruitt",	"Shopping List",			"Apples\nRats (alive!)\nBatteries\nMore notebooks\n\nAsk Wood about the kitchen freezers.",																				NoteType_Scribble,
		"Feeding Notes",		"Dr. Lindqvist",	"Feeding Notes",		"Hunger rises when the subject goes unfed and drops when we feed it. Overfed subjects get sluggish, starving ones get frantic.",											NoteType_AlphaNote,
		"Lab Rules",			"Dr. Marsh",	"Lab Rules",				"1. Never enter the cell alone.\n2. Log every test.\n3. Don't repeat the same test too often, results degrade.\n4. Report to Dr. Marsh daily.",							NoteType_Document,
		"Humanity Draft",		"Dr. Marsh",	"Humanity (Draft)",			"Humanity rises with gentle, familiar stimuli and drops with violence. Some reactions only appear above a certain level.",													NoteType_AlphaNote,
		"Doodle",				"Sam Pruitt",	"Doodle",					"A drawing of a specimen wearing a party hat.\n\nHappy birthday Subject 3!\n- Sam",																							NoteType_Scribble,
		"Requisition",			"Wood",			"Requisition Denied",		"Request for additional supplies: DENIED.\n\nResources are reserved for security operations.\n\n- Wood",																	NoteType_Document,
		"Background Study",		"Dr. Marsh",	"Background Study",			"Subjects respond better to items tied to their former life. A cook to food, a child to toys.\n\nKnow who they were.",													NoteType_AlphaNote,
		"Memo from Wood",		"Wood",			"Memo to Alpha Team",		"Results are expected by the end of the month.\n\nSubjects that follow orders are the only acceptable outcome.\n\n- Wood",												NoteType_Document,
		"Torn Page",			"Dr. Lindqvist",	"Torn Page",			"He doesn't want a cure. He wants an army.\n\nMarsh refused. I heard the shot from the corridor.",																		NoteType_Scribble,
		"Final Note",			"Dr. Marsh",	"To My Successor",			"To whoever takes over this lab: the research is real. The subjects can come back, part of the way at least.\n\nKeep going, but don't let Wood near your results.\n\n- H. Marsh",	NoteType_AlphaNote
	});

	//////////////////////
	// Story note table //
	//////////////////////
	// Per Note_*: title, text, note type
	public static UnityScript.Lang.Array NoteInfos = new UnityScript.Lang.Array(new object[] {
		"Research Protocol",		"Use weapons, food and objects on the specimen from the menu. Each use triggers a reaction and earns research points (RP). A reaction I have never seen is worth three times more.\n\nThe specimen's mood, humanity and hunger change with every reaction. I should check my objectives after each log.",	NoteType_Note,
		"Data Archive",				"The Data menu keeps my research logs, achievements and statistics. I can replay any log I've recorded.",																																			NoteType_Note,
		"Items and Specimen",		"Press and hold an item to see its details. Researching an item reveals its reactions and their requirements.\n\nThe Research menu also lets me study the specimen. Knowing who it was tells me which items are appropriate or preferred, and those give bonuses.",	NoteType_Note,
		"Techniques",				"Techniques improve my lab work: maximum RP, research costs, research speed, RP rewards, and how much I can alter the specimen's mood, humanity and hunger.\n\nI can research them in Research, Techniques.",		NoteType_Note,
		"Alpha Team",				"The Alpha Team left tapes and notes all around the complex. I can research them in Research, Alpha Tapes and Alpha Notes, and review them in the Data menu.\n\nSome objectives require them.",						NoteType_Note,
		"Supplies",					"Most items have limited uses. When an item runs out, tapping it refills it for a few RP.\n\nNew items can be researched in Research, Items.",																					NoteType_Note,
		"Research Time",			"Research takes time and I can only run one project at a time. Cancelling a project gives my RP back.\n\nThe Research Methods technique makes projects faster.",																NoteType_Note,
		"Advanced Reactions",		"Once an item is fully researched and I've seen all of its basic reactions, the specimen can perform an advanced reaction with it.\n\nThe first advanced reaction with an item is worth five times the RP.",				NoteType_Note,
		"Reaction Requirements",	"Each reaction needs a certain mood, humanity or hunger. Some advanced reactions also need the specimen to have experienced specific reactions with other items first.\n\nThe item details list these requirements.",	NoteType_Note,
		"Controlling the Specimen",	"Every reaction pushes the specimen's mood, humanity and hunger up or down. Chaining the right reactions gets it into the state I need.\n\nRepeating the same reaction too often brings an overuse penalty.",			NoteType_Note,
		"Letter from Pvt. Dunn",	"To whoever finds this.\n\nI can't sleep anymore. I hear them through the walls every night. Wood says we're safe down here, but we're not, we're just waiting.\n\nI'm sorry.\n\n- Pvt. Dunn",								NoteType_Document,
		"Note Under the Door",		"Stop playing with your pet, doc.\n\nThe Alpha Team didn't listen either.\n\nNobody will miss you.",																											NoteType_Scribble
	});

	//////////////////////////
	// Specimen backgrounds //
	//////////////////////////
	// Per background: text at specimen research level 1, text at level 2, appropriate items, preferred items
	public static UnityScript.Lang.Array ZombieBackgrounds = new UnityScript.Lang.Array(new object[] {
		new UnityScript.Lang.Array(new object[] { "Burn scars cover the specimen's hands and forearms. By the apron, [HE] worked in the complex's kitchen.",					"The staff badge around [HIS] neck says head cook. Food seems to reach [HIM] more than anything else.",				new UnityScript.Lang.Array(new object[] { "ChunkOfMeat", "Fork", "Knife", "Eggs", "Carrot" }),					new UnityScript.Lang.Array(new object[] { "Kebab", "Pie" }) }),
		new UnityScript.Lang.Array(new object[] { "The specimen wears what's left of a military uniform. By the insignia, [HE] was one of the first soldiers posted here.",	"A service record in [HIS] pocket mentions marksmanship training. Guns and radios feel familiar to [HIM].",			new UnityScript.Lang.Array(new object[] { "Pistol", "PistolLoaded", "Rifle", "BoxingGloves", "MachineGun" }),	new UnityScript.Lang.Array(new object[] { "PistolUnloaded", "Radio" }) }),
		new UnityScript.Lang.Array(new object[] { "Calluses on the specimen's fingertips suggest [HE] played an instrument for years.",										"A marching band badge was pinned inside [HIS] jacket. Rhythm and sound get a strong response from [HIM].",		new UnityScript.Lang.Array(new object[] { "Stick", "Tamberine", "Mic", "IPod", "Radio" }),						new UnityScript.Lang.Array(new object[] { "Guitar", "Drum" }) }),
		new UnityScript.Lang.Array(new object[] { "The specimen was found in the children's area of the complex. By the clothes, [HE] looked after the kids there.",		"Crayon drawings were stuffed in [HIS] pockets. Toys bring out a gentle side of [HIM].",							new UnityScript.Lang.Array(new object[] { "ToyPlane", "Barbie", "RubberDuck", "Lollipop" }),					new UnityScript.Lang.Array(new object[] { "TeddyBear", "BeachBall" }) }),
		new UnityScript.Lang.Array(new object[] { "The specimen worked in the complex's library, ink stains still on [HIS] fingers.",										"A library card with [HIS] photo was clipped to the belt. Quiet, familiar objects seem to reach [HIM].",			new UnityScript.Lang.Array(new object[] { "Mic", "Radio", "IPod", "ElectricToothBrush" }),						new UnityScript.Lang.Array(new object[] { "Book", "CellPhone" }) }),
		new UnityScript.Lang.Array(new object[] { "The specimen wears a lab coat from the animal testing wing, so [HE] probably handled the test animals.",				"The animal lab logs mention [HIM] by name: [HE] fed the rabbits every morning. Animals get strong reactions from [HIM].",	new UnityScript.Lang.Array(new object[] { "RatAlive", "RatDead", "BunnyDead", "Insect", "Apple" }),		new UnityScript.Lang.Array(new object[] { "BunnyAlive", "Carrot" }) }),
		new UnityScript.Lang.Array(new object[] { "Work boots and a tool belt: the specimen was part of the crew renovating the lower floors.",							"A time sheet found on [HIM] places [HIM] in the north wing renovation. Tools feel familiar to [HIM].",				new UnityScript.Lang.Array(new object[] { "Stick", "Drill", "Crowbar", "Axe", "Fork" }),						new UnityScript.Lang.Array(new object[] { "StickObject", "NailGun" }) }),
		new UnityScript.Lang.Array(new object[] { "By the tracksuit and the build, the specimen spent most of [HIS] time in the complex's gym.",							"A locker key on [HIS] wrist opens a locker full of sports gear. Balls and gloves always catch [HIS] attention.",	new UnityScript.Lang.Array(new object[] { "BeachBall", "BaseballBat", "Banana", "Apple" }),						new UnityScript.Lang.Array(new object[] { "BaseballBall", "BoxingGloves" }) }),
		new UnityScript.Lang.Array(new object[] { "The specimen wears a crumpled office suit; [HE] worked in the administrative offices.",									"A desk nameplate was in [HIS] pocket, along with candy wrappers. Small comforts and sweets calm [HIM] down.",		new UnityScript.Lang.Array(new object[] { "ChocolateBar", "WaterBalloon", "Book", "Apple" }),					new UnityScript.Lang.Array(new object[] { "Lollipop", "HandheldFan" }) }),
		new UnityScript.Lang.Array(new object[] { "The specimen's jacket still smells of dogs; [HE] kept pets in the living quarters despite the rules.",				"A photo of a dog and a cat was in [HIS] wallet. Pets, alive or not, get a strong reaction from [HIM].",			new UnityScript.Lang.Array(new object[] { "PuppyDead", "KittenAlive", "KittenDead", "ChunkOfMeat" }),			new UnityScript.Lang.Array(new object[] { "Bone", "PuppyAlive" }) })
	});

	///////////////////
	// Story unlocks //
	///////////////////
	// Per story level: item names followed by the note header, or null (no unlock at levels 0 and 24: GoToNextStoryLevel runs there in Section_ReadyToSelectZombie)
	public static UnityScript.Lang.Array ItemUnlockInfos = new UnityScript.Lang.Array(new object[] {
		null,	// 0
		null,	// 1
		null,	// 2
		null,	// 3
		null,	// 4
		null,	// 5
		new UnityScript.Lang.Array(new object[] { "Knife", "RatAlive", "RatDead", "ToyPlane", "Wood's patrol brought back supplies. New items to research:" }),	// 6
		new UnityScript.Lang.Array(new object[] { "Banana", "Bone", "BaseballBall", "New items to research:" }),												// 7
		new UnityScript.Lang.Array(new object[] { "Insect", "RubberDuck", "NurfGun", "New items to research:" }),												// 8
		new UnityScript.Lang.Array(new object[] { "IPod", "Mic", "Eggs", "New items to research:" }),															// 9
		new UnityScript.Lang.Array(new object[] { "Axe", "Rifle", "Drill", "New items to research:" }),															// 10
		new UnityScript.Lang.Array(new object[] { "Lollipop", "Radio", "WaterBalloon", "BunnyAlive", "New items to research:" }),								// 11
		new UnityScript.Lang.Array(new object[] { "BunnyDead", "Carrot", "Drum", "Tamberine", "New items to research:" }),										// 12
		new UnityScript.Lang.Array(new object[] { "Fork", "BucketOfGore", "BaseballBat", "New items to research:" }),											// 13
		new UnityScript.Lang.Array(new object[] { "ElectricToothBrush", "Crowbar", "NailGun", "New items to research:" }),										// 14
		new UnityScript.Lang.Array(new object[] { "Shotgun", "PuppyAlive", "PuppyDead", "New items to research:" }),											// 15
		new UnityScript.Lang.Array(new object[] { "TeddyBear", "Guitar", "SquirtGun", "Pie", "New items to research:" }),										// 16
		new UnityScript.Lang.Array(new object[] { "HandheldFan", "BoxingGloves", "Crossbow", "New items to research:" }),										// 17
		new UnityScript.Lang.Array(new object[] { "Machete", "MachineGun", "ChocolateBar", "New items to research:" }),											// 18
		new UnityScript.Lang.Array(new object[] { "KittenAlive", "KittenDead", "Barbie", "New items to research:" }),											// 19
		new UnityScript.Lang.Array(new object[] { "FireCrackers", "Taser", "New items to research:" }),															// 20
		new UnityScript.Lang.Array(new object[] { "CellPhone", "Chainsaw", "New items to research:" }),															// 21
		null,	// 22
		new UnityScript.Lang.Array(new object[] { "Grenade", "I found a stash in the south wing's security office. New item to research:" }),					// 23
		null,	// 24
		new UnityScript.Lang.Array(new object[] { "HumanLimb", "New item to research:" })																		// 25
	});

	// Per story level: technique unlocked at level 0, or -1
	public static UnityScript.Lang.Array TechniqueUnlockInfos = new UnityScript.Lang.Array(new object[] {
		-1, -1, -1, -1, Technique_RewardModifier, -1, Technique_ResearchCost, -1, Technique_ResearchRate, -1,	// 0-9
		-1, Technique_Mood, -1, -1, Technique_Hunger, -1, -1, Technique_Humanity, -1, -1,						// 10-19
		-1, -1, -1, -1, -1, -1																					// 20-25
	});

	/////////////////
	// Story goals //
	/////////////////
	// Per story level (0-25). ReactionGoals add up: level N needs the sum of levels 0..N seen reactions.
	public static UnityScript.Lang.Array ActionGoals = new UnityScript.Lang.Array(new object[] {
		0, 0, 5, 8, 10, 10, 12, 12, 15, 15,
		15, 18, 18, 20, 20, 20, 22, 22, 25, 25,
		25, 25, 10, 25, 15, 0
	});
	/// <summary>
	/// Summed over levels 0 to N as the comment above says: level 3 needs 0 + 0 + 3 + 3 = 6 seen
	/// reactions, level 4 needs 10, and all 26 levels add up to 109.
	/// </summary>
	public static UnityScript.Lang.Array ReactionGoals = new UnityScript.Lang.Array(new object[] {
		0, 0, 3, 3, 4, 4, 4, 4, 5, 5,
		5, 5, 5, 5, 5, 6, 6, 6, 6, 6,
		6, 6, 0, 6, 4, 0
	});
	/// <summary>
	/// Its ones, at levels 6, 7, 8, 10, 11, 12, 14, 15, 16, 18, 20 and 21, add up to 12, the number
	/// of tapes in AlphaTapesInfos and the m_iTotalTapes that Awake computes.
	/// </summary>
	public static UnityScript.Lang.Array TapeGoals = new UnityScript.Lang.Array(new object[] {
		0, 0, 0, 0, 0, 0, 1, 1, 1, 0,
		1, 1, 1, 0, 1, 1, 1, 0, 1, 0,
		1, 1, 0, 0, 0, 0
	});
	/// <summary>
	/// Its ones, at levels 6, 7, 9, 10, 11, 13, 14, 15, 16, 18, 20 and 21, add up to 12, the number
	/// of notes in AlphaNotesInfos and the m_iTotalNotes that Awake computes.
	/// </summary>
	public static UnityScript.Lang.Array NoteGoals = new UnityScript.Lang.Array(new object[] {
		0, 0, 0, 0, 0, 0, 1, 1, 0, 1,
		1, 1, 0, 1, 1, 1, 1, 0, 1, 0,
		1, 1, 0, 0, 0, 0
	});

	///////////////
	// Item sets //
	///////////////
	public static UnityScript.Lang.Array AllWeapons = new UnityScript.Lang.Array(new object[] {
		"Axe", "BaseballBall", "BaseballBat", "BeachBall", "BoxingGloves", "Chainsaw", "Crossbow", "Crowbar",
		"Drill", "Eggs", "Grenade", "Knife", "Machete", "MachineGun", "NailGun", "NurfGun",
		"Pie", "Pistol", "Rifle", "Shotgun", "SquirtGun", "Stick", "Taser", "WaterBalloon"
	});
	/// <summary>
	/// The three item lists hold 24 weapons, 18 foods and 21 objects; Awake makes one ZGItem from
	/// each name, 63 in all.
	/// </summary>
	public static UnityScript.Lang.Array AllFood = new UnityScript.Lang.Array(new object[] {
		"Apple", "Banana", "BucketOfGore", "BunnyAlive", "BunnyDead", "Carrot", "ChocolateBar", "ChunkOfMeat", "HumanLimb",
		"Insect", "Kebab", "KittenAlive", "KittenDead", "Lollipop", "PuppyAlive", "PuppyDead", "RatAlive", "RatDead"
	});
	/// <summary>
	/// PistolLoaded, PistolUnloaded, StickObject and TaserObject are names apart from Pistol, Stick
	/// and Taser in AllWeapons, so each makes an item of its own, with its own hash entry and ammo.
	/// </summary>
	public static UnityScript.Lang.Array AllObjects = new UnityScript.Lang.Array(new object[] {
		"Barbie", "Bone", "Book", "CellPhone", "Drum", "ElectricToothBrush", "FireCrackers", "Fork", "Guitar", "HandheldFan", "IPod",
		"Mic", "PistolLoaded", "PistolUnloaded", "Radio", "RubberDuck", "StickObject", "Tamberine", "TaserObject", "TeddyBear", "ToyPlane"
	});

	////////////////
	// Kill types //
	////////////////
	public static UnityScript.Lang.Array AllKillTypes = new UnityScript.Lang.Array(new object[] {
		"AxeKill", "AxeIncapacitate", "ChainsawKill", "ChainsawIncapacitate", "CrossbowKill", "DrillKill", "GrenadeKill", "GrenadeIncapacitate",
		"MacheteKill", "MacheteIncapacitate", "MachineGunKill", "PistolKill", "RifleKill", "ShotgunKill", "ShotgunIncapacitate"
	});
	public static UnityScript.Lang.Array AllJawBreakTypes = new UnityScript.Lang.Array(new object[] {
		"BaseballBatJawBreak", "BoxingGlovesJawBreak", "CrowbarJawBreak", "FanJawBreak", "StickJawBreak"
	});

	///////////
	// Awake //
	///////////
	public override void	Awake()
	{
		// Set first in Awake; GetInstance() and the host's Game property return it, and the Awake
		// of any later ZGGame replaces it.
		m_Instance = this;
		m_PlayerInfo = ZGPlayerInfo.GetInstance();
		// Loaded before the ammo loop below, which reads m_Items and m_ItemsAmmo from it.
		m_PlayerInfo.LoadPlayerInfo();
		// Awake needs a ZGAssetsDB already in the scene: the icon table, the sound and music pools
		// below and every later zombie load read m_AssetsDB.
		m_AssetsDB = UnityEngine.Object.FindObjectOfType( typeof(ZGAssetsDB) ) as ZGAssetsDB;
		m_szBundlePath = "file://" + UnityEngine.Application.dataPath + "/";

		// One of each item, with its saved ammo
		foreach ( UnityScript.Lang.Array names in new UnityScript.Lang.Array[] { AllWeapons, AllFood, AllObjects } )
		{
			// For each name, e.g. "Axe", Type.GetType("ZGItemAxe") picks the class and
			// CreateInstance makes the item, so every name in the three lists needs a class named
			// ZGItem plus that name.
			for ( int i = 0; i < names.length; ++i )
			{
				ZGItem item = UnityEngine.ScriptableObject.CreateInstance( System.Type.GetType( "ZGItem" + names[i] ) ) as ZGItem;
				m_AllItems.Add( item );
				// The hash is keyed by the item's own m_szName rather than by the list entry, and
				// the saved-ammo loop below looks items up by that key.
				m_AllItemsHash[ item.m_szName ] = item;
				// Each item adds its basic reactions plus one when it has an advanced reaction;
				// e.g. an item with four reactions and an advanced one adds 5.
				m_iTotalReactions += item.m_Reactions.length + ( item.m_AdvancedReaction != null ? 1 : 0 );
			}
		}
		// Saved ammo pairs m_Items[i] with m_ItemsAmmo[i]; a saved name with no item in the hash
		// is skipped, and items that are missing from the save keep the m_iAmmo they were created
		// with.
		for ( int i = 0; i < m_PlayerInfo.m_Items.length; ++i )
		{
			if ( m_AllItemsHash.ContainsKey( m_PlayerInfo.m_Items[i] ) )
				( m_AllItemsHash[ m_PlayerInfo.m_Items[i] ] as ZGItem ).m_iAmmo = System.Convert.ToInt32( m_PlayerInfo.m_ItemsAmmo[i] );
		}
		// Icons are keyed by prefab name, so when two prefabs share a name the later one is the
		// one kept in the table.
		for ( int i = 0; i < m_AssetsDB.m_ItemIconPrefabs.Length; ++i )
			m_ItemIconsHash[ m_AssetsDB.m_ItemIconPrefabs[i].name ] = m_AssetsDB.m_ItemIconPrefabs[i];

		// Sounds, musics and idle anims
		m_MenuZombieSounds		= new RandomHat();			InitRandomHatFromAudioClipArray( m_MenuZombieSounds, m_AssetsDB.m_AllMenuZombieSounds );
		m_StorageZombieSounds	= new RandomHat();			InitRandomHatFromAudioClipArray( m_StorageZombieSounds, m_AssetsDB.m_AllStorageZombieSounds );
		m_MusicsNormal			= new RandomHat();			InitRandomHatFromPrefabArray( m_MusicsNormal, m_AssetsDB.m_AllMusicsNormal );
		m_MusicsPassive			= new RandomHat();			InitRandomHatFromPrefabArray( m_MusicsPassive, m_AssetsDB.m_AllMusicsPassive );
		m_MusicsAgressive		= new RandomHat();			InitRandomHatFromPrefabArray( m_MusicsAgressive, m_AssetsDB.m_AllMusicsAgressive );
		m_PaperSounds			= new SequentialArray();	InitSequentialArrayFromAudioClipArray( m_PaperSounds, m_AssetsDB.m_AllPaperSounds );
		m_WriteSounds			= new SequentialArray();	InitSequentialArrayFromAudioClipArray( m_WriteSounds, m_AssetsDB.m_AllWritingSounds );
		m_SwingGruntVoices		= new SequentialArray();	InitSequentialArrayFromAudioClipArray( m_SwingGruntVoices, m_AssetsDB.m_AllSwingGruntVoices );
		m_MeatCrunchSounds		= new SequentialArray();	InitSequentialArrayFromAudioClipArray( m_MeatCrunchSounds, m_AssetsDB.m_AllMeatCrunchSounds );
		m_LimbRipSounds			= new SequentialArray();	InitSequentialArrayFromAudioClipArray( m_LimbRipSounds, m_AssetsDB.m_AllLimbRipSounds );
		m_ImpressedVoices		= new SequentialArray();	InitSequentialArrayFromAudioClipArray( m_ImpressedVoices, m_AssetsDB.m_AllImpressedVoices );
		m_ApprovalVoices		= new SequentialArray();	InitSequentialArrayFromAudioClipArray( m_ApprovalVoices, m_AssetsDB.m_AllApprovalVoices );
		// The idle anim hats get two anim names per mood, written here rather than read from the
		// assets.
		m_IdleAnimsNormal		= new RandomHat();			m_IdleAnimsNormal.AddValue( "normal_idle_1" );		m_IdleAnimsNormal.AddValue( "normal_idle_2" );
		m_IdleAnimsPassive		= new RandomHat();			m_IdleAnimsPassive.AddValue( "passive_idle_1" );	m_IdleAnimsPassive.AddValue( "passive_idle_2" );
		m_IdleAnimsAgressive	= new RandomHat();			m_IdleAnimsAgressive.AddValue( "agressive_idle_1" );	m_IdleAnimsAgressive.AddValue( "agressive_idle_2" );

		// Queues
		m_MessageBoxes						= new UnityScript.Lang.Array();
		m_UpdateMessages					= new UnityScript.Lang.Array();
		m_UpdateMessageSounds				= new UnityScript.Lang.Array();
		m_ZombieSelectionScrollingParams	= new System.Collections.Hashtable();

		// Totals
		for ( int i = 0; i < ActionGoals.length; ++i )
			m_iTotalActions += System.Convert.ToInt32( ActionGoals[i] );
		// Entries per row divide out: 36 tape entries / 3 give 12 tapes, and 60 note entries / 5
		// give 12 notes, the same counts as the ones in TapeGoals and NoteGoals.
		m_iTotalTapes					= AlphaTapesInfos.length / 3;
		m_iTotalNotes					= AlphaNotesInfos.length / 5;
		// Rounded-up division: e.g. 17 achievements give (17 + 7) / 8 = 3 pages of eight, the last
		// page holding one.
		m_iNbAchievementPages			= ( ZGAchievement.Max + NbAchievementsPerPage - 1 ) / NbAchievementsPerPage;
		// Keeps the spectrum's y scale as Awake finds it in the scene.
		m_fRecorderDataSpectrumScale	= m_RecorderDataSpectrum.transform.localScale.y;

		ZGAchievement.Init();
	}

	/// <summary>
	/// Returns the ZGGame whose Awake ran last, or null before any has run; the host's Frame() and
	/// Settle() check for null before they read the game.
	/// </summary>
	public static ZGGame	GetInstance()
	{
		return m_Instance;
	}

	/////////////
	// Zombies //
	/////////////
	public virtual void	LoadZombie( int iZombie )
	{
		// Starts both downloads for zombie iZombie at once, e.g. iZombie 3 asks for
		// Zombie3.unity3d and ZombieVoices3.unity3d under m_szBundlePath. EndLoadZombie reads the
		// assetBundle of both, so it has to come after both are done.
		m_ZombieWWW			= new UnityEngine.WWW( m_szBundlePath + "Zombie" + iZombie + ".unity3d" );
		m_ZombieVoiceWWW	= new UnityEngine.WWW( m_szBundlePath + "ZombieVoices" + iZombie + ".unity3d" );
	}

	/// <summary>
	/// Swaps the shown zombie for the one in m_ZombieWWW: the shared parts in
	/// m_AssetsDB.m_ZombieCommonParts move out of the old zombie before it is destroyed and then
	/// under the new one, and each voice pool is rebuilt from m_ZombieVoiceWWW.
	/// </summary>
	public virtual void	EndLoadZombie()
	{
		// Take the common parts back before the previous zombie goes
		if ( m_Zombie )
		{
			// The common parts go back under the AssetsDB first because Destroy on the old
			// zombie's GameObject also destroys every object still under it.
			m_Zombie.RemoveParts( m_AssetsDB.m_ZombieCommonParts, false );
			foreach ( UnityEngine.Transform part in m_AssetsDB.m_ZombieCommonParts )
				part.parent = m_AssetsDB.transform;
			TryDestroyMaterialRecursively( m_Zombie.transform );
			Destroy( m_Zombie.gameObject );
		}

		// The new zombie sits under m_ZombieContainer at its local origin.
		UnityEngine.GameObject zombie = Instantiate( m_ZombieWWW.assetBundle.mainAsset ) as UnityEngine.GameObject;
		zombie.transform.parent = m_ZombieContainer;
		zombie.transform.localPosition = UnityEngine.Vector3.zero;
		m_Zombie = zombie.GetComponent( typeof(DTFlashAnimator) ) as DTFlashAnimator;
		// The common parts go under a temporary object named "Parts" for AddParts; that object is
		// destroyed right after, so any part still under it by then goes with it.
		UnityEngine.Transform commonParts = new UnityEngine.GameObject( "Parts" ).transform;
		foreach ( UnityEngine.Transform part in m_AssetsDB.m_ZombieCommonParts )
			part.parent = commonParts;
		m_Zombie.AddParts( commonParts );
		Destroy( commonParts.gameObject );
		// Keyframe events of the new zombie's clips reach this game as Event_AnimEvent.
		m_Zombie.AddEventListener( DTFlashAnimator.Event_AnimEvent, this );

		// The main asset of the voices bundle must carry a ZGZombieVoices component; each pool
		// below is replaced, so none of the previous zombie's voices stay.
		m_ZombieVoices = ( m_ZombieVoiceWWW.assetBundle.mainAsset as UnityEngine.GameObject ).GetComponent( typeof(ZGZombieVoices) ) as ZGZombieVoices;
		m_AngryShortMoans				= new RandomHat();			InitRandomHatFromAudioClipArray( m_AngryShortMoans, m_ZombieVoices.m_AllAngryShortMoans );
		m_AngryLongMoans				= new RandomHat();			InitRandomHatFromAudioClipArray( m_AngryLongMoans, m_ZombieVoices.m_AllAngryLongMoans );
		m_AngryShrieks					= new RandomHat();			InitRandomHatFromAudioClipArray( m_AngryShrieks, m_ZombieVoices.m_AllAngryShrieks );
		m_NormalShortMoans				= new RandomHat();			InitRandomHatFromAudioClipArray( m_NormalShortMoans, m_ZombieVoices.m_AllNormalShortMoans );
		m_NormalLongMoans				= new RandomHat();			InitRandomHatFromAudioClipArray( m_NormalLongMoans, m_ZombieVoices.m_AllNormalLongMoans );
		m_PassiveShortMoans				= new RandomHat();			InitRandomHatFromAudioClipArray( m_PassiveShortMoans, m_ZombieVoices.m_AllPassiveShortMoans );
		m_PassiveLongMoans				= new RandomHat();			InitRandomHatFromAudioClipArray( m_PassiveLongMoans, m_ZombieVoices.m_AllPassiveLongMoans );
		m_CuriousMoans					= new RandomHat();			InitRandomHatFromAudioClipArray( m_CuriousMoans, m_ZombieVoices.m_AllCuriousMoans );
		m_PainShrieks					= new RandomHat();			InitRandomHatFromAudioClipArray( m_PainShrieks, m_ZombieVoices.m_AllPainShrieks );
		// SequentialArray pools for the fan, bark and mic clips; the lines after this one copy
		// single clips straight from the voices component.
		m_PassiveShortFanFastVoices		= new SequentialArray();	InitSequentialArrayFromAudioClipArray( m_PassiveShortFanFastVoices, m_ZombieVoices.m_AllPassiveShortFanFastVoices );
		m_BarkVoices					= new SequentialArray();	InitSequentialArrayFromAudioClipArray( m_BarkVoices, m_ZombieVoices.m_AllBarkVoices );
		m_MicMoanSounds					= new SequentialArray();	InitSequentialArrayFromAudioClipArray( m_MicMoanSounds, m_ZombieVoices.m_AllMicMoanSounds );
		m_NormalFanVoice				= m_ZombieVoices.m_NormalFanVoice;
		m_AngryFanVoice					= m_ZombieVoices.m_AngryFanVoice;
		m_PassiveLongFanVoice			= m_ZombieVoices.m_PassiveLongFanVoice;
		m_PassiveShortFanVoice			= m_ZombieVoices.m_PassiveShortFanVoice;
		m_HelloVoice1					= m_ZombieVoices.m_HelloVoice1;
		m_HelloVoice2					= m_ZombieVoices.m_HelloVoice2;
	}

	/////////////
	// Helpers //
	/////////////
	public virtual SpriteText	GetSpriteText( UnityEngine.GameObject go )
	{
		// Null when the object has no SpriteText.
		return go.GetComponent( typeof(SpriteText) ) as SpriteText;
	}

	public virtual SpriteText	GetSpriteText( UnityEngine.GameObject go, string szName )
	{
		// The child named szName must exist directly under go: Transform.Find returns null
		// otherwise, and reading .gameObject from it then throws.
		return GetSpriteText( go.transform.Find( szName ).gameObject );
	}

	public virtual UIActionBtn	GetActionButton( UnityEngine.GameObject go, string szName )
	{
		// Null when the child has no UIActionBtn; the child itself must exist, as in
		// GetSpriteText.
		return go.transform.Find( szName ).GetComponent( typeof(UIActionBtn) ) as UIActionBtn;
	}

	public virtual UIStateToggleBtn	GetStateToggleButton( UnityEngine.GameObject go, string szName )
	{
		// Null when the child has no UIStateToggleBtn; the child itself must exist.
		return go.transform.Find( szName ).GetComponent( typeof(UIStateToggleBtn) ) as UIStateToggleBtn;
	}

	public virtual void	SetText( SpriteText text, string szText )
	{
		text.Text = szText;
	}

	public virtual void	UnloadUnusedAssets()
	{
		UnityEngine.Resources.UnloadUnusedAssets();
	}
}
