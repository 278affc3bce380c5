/// <summary>
/// Keeps the achievement table as static state. Each achievement has a fixed integer ID from 0 to
/// 47, and most also have a Count field holding a target. Init creates four parallel arrays indexed
/// by ID and fills each slot through InitAchievement with a hint text, a reward value, and entries
/// for the NG medal and Kong stats arrays. Init must run before InitAchievement or any read of the
/// arrays, because they stay null until then. The class has no instance state, and every member is
/// static.
/// </summary>
[System.Serializable]
public class ZGAchievement {
	/// <summary>
	/// Each ID field is the index used in all four arrays, and its Count field is the target shown
	/// in the hint. Init reads the Counts only to build hint text; nothing in this class compares
	/// progress against them. The action tiers step up from 50 to 250 to 1000.
	/// </summary>
	[System.NonSerialized]
	public static int Actions1 = 0; [System.NonSerialized]
	public static int Actions1Count = 50;

	[System.NonSerialized]
	public static int Actions2 = 1; [System.NonSerialized]
	public static int Actions2Count = 250;

	[System.NonSerialized]
	public static int Actions3 = 2; [System.NonSerialized]
	public static int Actions3Count = 1000;

	/// <summary>
	/// The aggressive, neutral and passive reaction tiers share targets of 5, 20 and 40. The
	/// advanced tiers below use 5, 15 and 30 instead.
	/// </summary>
	[System.NonSerialized]
	public static int AgressiveReactions1 = 3; [System.NonSerialized]
	public static int AgressiveReactions1Count = 5;

	[System.NonSerialized]
	public static int AgressiveReactions2 = 4; [System.NonSerialized]
	public static int AgressiveReactions2Count = 20;

	[System.NonSerialized]
	public static int AgressiveReactions3 = 5; [System.NonSerialized]
	public static int AgressiveReactions3Count = 40;

	[System.NonSerialized]
	public static int NeutralReactions1 = 6; [System.NonSerialized]
	public static int NeutralReactions1Count = 5;

	[System.NonSerialized]
	public static int NeutralReactions2 = 7; [System.NonSerialized]
	public static int NeutralReactions2Count = 20;

	[System.NonSerialized]
	public static int NeutralReactions3 = 8; [System.NonSerialized]
	public static int NeutralReactions3Count = 40;

	[System.NonSerialized]
	public static int PassiveReactions1 = 9; [System.NonSerialized]
	public static int PassiveReactions1Count = 5;

	[System.NonSerialized]
	public static int PassiveReactions2 = 10; [System.NonSerialized]
	public static int PassiveReactions2Count = 20;

	[System.NonSerialized]
	public static int PassiveReactions3 = 11; [System.NonSerialized]
	public static int PassiveReactions3Count = 40;

	[System.NonSerialized]
	public static int AdvancedReactions1 = 12; [System.NonSerialized]
	public static int AdvancedReactions1Count = 5;

	[System.NonSerialized]
	public static int AdvancedReactions2 = 13; [System.NonSerialized]
	public static int AdvancedReactions2Count = 15;

	[System.NonSerialized]
	public static int AdvancedReactions3 = 14; [System.NonSerialized]
	public static int AdvancedReactions3Count = 30;

	/// <summary>
	/// Tier-1 targets of 1 match the singular wording hard-coded in their Init hints ("item",
	/// "specimen", "limb", "animal"). That text does not change if a Count is edited.
	/// </summary>
	[System.NonSerialized]
	public static int AppropriateItems1 = 15; [System.NonSerialized]
	public static int AppropriateItems1Count = 1;

	[System.NonSerialized]
	public static int AppropriateItems2 = 16; [System.NonSerialized]
	public static int AppropriateItems2Count = 10;

	[System.NonSerialized]
	public static int AppropriateItems3 = 17; [System.NonSerialized]
	public static int AppropriateItems3Count = 50;

	[System.NonSerialized]
	public static int PreferredItems1 = 18; [System.NonSerialized]
	public static int PreferredItems1Count = 1;

	[System.NonSerialized]
	public static int PreferredItems2 = 19; [System.NonSerialized]
	public static int PreferredItems2Count = 10;

	[System.NonSerialized]
	public static int PreferredItems3 = 20; [System.NonSerialized]
	public static int PreferredItems3Count = 50;

	[System.NonSerialized]
	public static int FullResearchItems1 = 21; [System.NonSerialized]
	public static int FullResearchItems1Count = 1;

	[System.NonSerialized]
	public static int FullResearchItems2 = 22; [System.NonSerialized]
	public static int FullResearchItems2Count = 10;

	[System.NonSerialized]
	public static int FullResearchItems3 = 23; [System.NonSerialized]
	public static int FullResearchItems3Count = 30;

	[System.NonSerialized]
	public static int FullResearchSpecimens1 = 24; [System.NonSerialized]
	public static int FullResearchSpecimens1Count = 1;

	[System.NonSerialized]
	public static int FullResearchSpecimens2 = 25; [System.NonSerialized]
	public static int FullResearchSpecimens2Count = 5;

	[System.NonSerialized]
	public static int FullResearchSpecimens3 = 26; [System.NonSerialized]
	public static int FullResearchSpecimens3Count = 20;

	[System.NonSerialized]
	public static int KillZombies1 = 27; [System.NonSerialized]
	public static int KillZombies1Count = 1;

	[System.NonSerialized]
	public static int KillZombies2 = 28; [System.NonSerialized]
	public static int KillZombies2Count = 5;

	[System.NonSerialized]
	public static int KillZombies3 = 29; [System.NonSerialized]
	public static int KillZombies3Count = 20;

	/// <summary>
	/// IDs 30 to 35, 46 and 47 have no Count field, and Init gives them fixed hint text.
	/// </summary>
	[System.NonSerialized]
	public static int TryAllWeapons = 30;

	[System.NonSerialized]
	public static int TryAllFood = 31;

	[System.NonSerialized]
	public static int TryAllObjects = 32;

	[System.NonSerialized]
	public static int ResearchAllTechniques = 33;

	[System.NonSerialized]
	public static int FullyDamageZombie = 34;

	[System.NonSerialized]
	public static int CompleteGame = 35;

	/// <summary>
	/// These targets are pounds of food fed, not a number of actions, as the Init hints state.
	/// </summary>
	[System.NonSerialized]
	public static int FeedPounds1 = 36; [System.NonSerialized]
	public static int FeedPounds1Count = 5;

	[System.NonSerialized]
	public static int FeedPounds2 = 37; [System.NonSerialized]
	public static int FeedPounds2Count = 20;

	[System.NonSerialized]
	public static int FeedPounds3 = 38; [System.NonSerialized]
	public static int FeedPounds3Count = 100;

	[System.NonSerialized]
	public static int KillAnimals1 = 39; [System.NonSerialized]
	public static int KillAnimals1Count = 1;

	[System.NonSerialized]
	public static int KillAnimals2 = 40; [System.NonSerialized]
	public static int KillAnimals2Count = 10;

	[System.NonSerialized]
	public static int KillAnimals3 = 41; [System.NonSerialized]
	public static int KillAnimals3Count = 50;

	[System.NonSerialized]
	public static int CutLimbs1 = 42; [System.NonSerialized]
	public static int CutLimbs1Count = 1;

	[System.NonSerialized]
	public static int CutLimbs2 = 43; [System.NonSerialized]
	public static int CutLimbs2Count = 3;

	[System.NonSerialized]
	public static int CutLimbs3 = 44; [System.NonSerialized]
	public static int CutLimbs3Count = 4;

	/// <summary>
	/// TriggerHappy is a single tier with a target of 200. Its hint presents the target as bullets
	/// fired.
	/// </summary>
	[System.NonSerialized]
	public static int TriggerHappy = 45; [System.NonSerialized]
	public static int TriggerHappyCount = 200;

	[System.NonSerialized]
	public static int AllKillTypes = 46;

	[System.NonSerialized]
	public static int AllBreakJawTypes = 47;

	/// <summary>
	/// Max is one past the last ID, 47, so it equals the number of achievements. Init uses it to
	/// size the hint, NG medal and Kong stats arrays. A new achievement needs the next free ID, and
	/// Max must be raised to match.
	/// </summary>
	[System.NonSerialized]
	public static int Max = 48;

	/// <summary>
	/// Hint text for each achievement ID. The text is built in Init from the Count fields as they
	/// are when Init runs, so changing a Count later leaves the old number in the hint until Init
	/// runs again.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array m_Hints;

	/// <summary>
	/// Reward value for each ID. Tiers 1 to 3 give 50, 100 and 250. The single achievements give
	/// 250, 500 or 1000.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array m_Rewards;

	/// <summary>
	/// For each ID, holds the achievement name when its NG medal flag was true, otherwise
	/// string.Empty. Init passes false for every ID.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array m_NGMedals;

	/// <summary>
	/// For each ID, holds the achievement name when its Kong stats flag was true, otherwise
	/// string.Empty. Init passes false for every ID.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array m_KongStats;

	/// <summary>
	/// Writes one achievement's entries at index iAchievement in all four arrays. szName is stored
	/// only where its matching flag is true, and string.Empty is stored otherwise. The arrays must
	/// already exist; before Init they are null, and the first assignment throws
	/// NullReferenceException. Calling this again for the same ID overwrites that ID's entries.
	/// </summary>
	public static void InitAchievement(int iAchievement, string szName, string szHint, int iReward, bool bUseNameForNGMedal, bool bUseNameForKongStats) {
		m_Hints[iAchievement] = szHint;
		m_Rewards[iAchievement] = iReward;
		m_NGMedals[iAchievement] = (!bUseNameForNGMedal ? string.Empty : szName);
		m_KongStats[iAchievement] = (!bUseNameForKongStats ? string.Empty : szName);
	}

	/// <summary>
	/// Creates new arrays, replacing any from an earlier call, then registers all 48 achievements
	/// in ID order. The hint, NG medal and Kong stats arrays are created with ZGAchievement.Max,
	/// while m_Rewards is created without a size argument.
	/// </summary>
	public static void Init() {
		m_Hints = new UnityScript.Lang.Array(ZGAchievement.Max);
		m_Rewards = new UnityScript.Lang.Array();
		m_NGMedals = new UnityScript.Lang.Array(ZGAchievement.Max);
		m_KongStats = new UnityScript.Lang.Array(ZGAchievement.Max);
		// Example: Actions1 is ID 0 with Actions1Count 50. Index 0 gets the hint "Do a total of 50
		// actions." and reward 50. Both flags are false, so it also gets string.Empty in the NG
		// medal and Kong stats arrays.
		ZGAchievement.InitAchievement(ZGAchievement.Actions1, "Actions1", ("Do a total of " + ZGAchievement.Actions1Count) + " actions.", 50, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.Actions2, "Actions2", ("Do a total of " + ZGAchievement.Actions2Count) + " actions.", 100, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.Actions3, "Actions3", ("Do a total of " + ZGAchievement.Actions3Count) + " actions.", 250, false, false);
		// The name stored when a flag is true is this string literal, not the field name, so the
		// two spellings can differ.
		ZGAchievement.InitAchievement(ZGAchievement.AgressiveReactions1, "AggressiveReactions1", ("Discover " + ZGAchievement.AgressiveReactions1Count) + " aggressive reactions.", 50, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.AgressiveReactions2, "AggressiveReactions2", ("Discover " + ZGAchievement.AgressiveReactions2Count) + " aggressive reactions.", 100, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.AgressiveReactions3, "AggressiveReactions3", ("Discover " + ZGAchievement.AgressiveReactions3Count) + " aggressive reactions.", 250, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.NeutralReactions1, "NeutralReactions1", ("Discover " + ZGAchievement.NeutralReactions1Count) + " neutral reactions.", 50, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.NeutralReactions2, "NeutralReactions2", ("Discover " + ZGAchievement.NeutralReactions2Count) + " neutral reactions.", 100, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.NeutralReactions3, "NeutralReactions3", ("Discover " + ZGAchievement.NeutralReactions3Count) + " neutral reactions.", 250, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.PassiveReactions1, "PassiveReactions1", ("Discover " + ZGAchievement.PassiveReactions1Count) + " passive reactions.", 50, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.PassiveReactions2, "PassiveReactions2", ("Discover " + ZGAchievement.PassiveReactions2Count) + " passive reactions.", 100, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.PassiveReactions3, "PassiveReactions3", ("Discover " + ZGAchievement.PassiveReactions3Count) + " passive reactions.", 250, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.AdvancedReactions1, "AdvancedReactions1", ("Discover " + ZGAchievement.AdvancedReactions1Count) + " advanced reactions.", 50, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.AdvancedReactions2, "AdvancedReactions2", ("Discover " + ZGAchievement.AdvancedReactions2Count) + " advanced reactions.", 100, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.AdvancedReactions3, "AdvancedReactions3", ("Discover " + ZGAchievement.AdvancedReactions3Count) + " advanced reactions.", 250, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.AppropriateItems1, "AppropriateItems1", ("Use " + ZGAchievement.AppropriateItems1Count) + " appropriate item.", 50, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.AppropriateItems2, "AppropriateItems2", ("Use " + ZGAchievement.AppropriateItems2Count) + " appropriate items.", 100, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.AppropriateItems3, "AppropriateItems3", ("Use " + ZGAchievement.AppropriateItems3Count) + " appropriate items.", 250, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.PreferredItems1, "PreferredItems1", ("Use " + ZGAchievement.PreferredItems1Count) + " preferred item.", 50, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.PreferredItems2, "PreferredItems2", ("Use " + ZGAchievement.PreferredItems2Count) + " preferred items.", 100, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.PreferredItems3, "PreferredItems3", ("Use " + ZGAchievement.PreferredItems3Count) + " preferred items.", 250, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.FullResearchItems1, "FullResearchItems1", ("Fully research " + ZGAchievement.FullResearchItems1Count) + " item.", 50, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.FullResearchItems2, "FullResearchItems2", ("Fully research " + ZGAchievement.FullResearchItems2Count) + " items.", 100, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.FullResearchItems3, "FullResearchItems3", ("Fully research " + ZGAchievement.FullResearchItems3Count) + " items.", 250, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.FullResearchSpecimens1, "FullResearchSpecimens1", ("Fully research " + ZGAchievement.FullResearchSpecimens1Count) + " specimen.", 50, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.FullResearchSpecimens2, "FullResearchSpecimens2", ("Fully research " + ZGAchievement.FullResearchSpecimens2Count) + " specimens.", 100, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.FullResearchSpecimens3, "FullResearchSpecimens3", ("Fully research " + ZGAchievement.FullResearchSpecimens3Count) + " specimens.", 250, false, false);
		// The KillZombies hints describe kills as terminating specimens, so these tiers share
		// wording with the FullResearchSpecimens hints above.
		ZGAchievement.InitAchievement(ZGAchievement.KillZombies1, "KillZombies1", ("Terminate " + ZGAchievement.KillZombies1Count) + " specimen.", 50, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.KillZombies2, "KillZombies2", ("Terminate " + ZGAchievement.KillZombies2Count) + " specimens.", 100, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.KillZombies3, "KillZombies3", ("Terminate " + ZGAchievement.KillZombies3Count) + " specimens.", 250, false, false);
		// Achievements without a Count pass literal hints. Their rewards are set only by each call
		// and do not follow the 50/100/250 tier pattern.
		ZGAchievement.InitAchievement(ZGAchievement.TryAllWeapons, "TryAllWeapons", "Try all the weapons.", 500, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.TryAllFood, "TryAllFood", "Try all the food items.", 500, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.TryAllObjects, "TryAllObjects", "Try all the objects.", 500, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.ResearchAllTechniques, "ResearchAllTechniques", "Research all the techniques at least once.", 250, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.FullyDamageZombie, "FullyDamageZombie", "Fully damage a specimen.", 500, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.CompleteGame, "CompleteGame", "Reach 100% on your total completion statistic.", 1000, false, false);
		// Example: FeedPounds2 is ID 37 with a Count of 20. It gets the hint "Feed 20 pounds of
		// food to your specimen." and reward 100.
		ZGAchievement.InitAchievement(ZGAchievement.FeedPounds1, "FeedPounds1", ("Feed " + ZGAchievement.FeedPounds1Count) + " pounds of food to your specimen.", 50, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.FeedPounds2, "FeedPounds2", ("Feed " + ZGAchievement.FeedPounds2Count) + " pounds of food to your specimen.", 100, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.FeedPounds3, "FeedPounds3", ("Feed " + ZGAchievement.FeedPounds3Count) + " pounds of food to your specimen.", 250, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.KillAnimals1, "KillAnimals1", ("Kill " + ZGAchievement.KillAnimals1Count) + " animal with your research.", 50, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.KillAnimals2, "KillAnimals2", ("Kill " + ZGAchievement.KillAnimals2Count) + " animals with your research.", 100, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.KillAnimals3, "KillAnimals3", ("Kill " + ZGAchievement.KillAnimals3Count) + " animals with your research.", 250, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.CutLimbs1, "CutLimbs1", ("Cut " + ZGAchievement.CutLimbs1Count) + " limb from your specimen.", 50, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.CutLimbs2, "CutLimbs2", ("Cut " + ZGAchievement.CutLimbs2Count) + " limbs from your specimen.", 100, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.CutLimbs3, "CutLimbs3", ("Cut " + ZGAchievement.CutLimbs3Count) + " limbs from your specimen.", 250, false, false);
		// TriggerHappy has a Count but only one tier, so its reward of 250 matches the top tier of
		// the other counted groups.
		ZGAchievement.InitAchievement(ZGAchievement.TriggerHappy, "TriggerHappy", ("Fire a total of " + ZGAchievement.TriggerHappyCount) + " bullets.", 250, false, false);
		ZGAchievement.InitAchievement(ZGAchievement.AllKillTypes, "AllKillTypes", "Find all the ways to kill or incapacitate the specimen.", 500, false, false);
		// AllBreakJawTypes is ID 47, the last registered. It fills the final slot below Max.
		ZGAchievement.InitAchievement(ZGAchievement.AllBreakJawTypes, "AllBreakJawTypes", "Find all the ways to rip the specimen's jaw off.", 250, false, false);
	}

	/// <summary>
	/// Creating an instance does not call Init and does not touch the static arrays.
	/// </summary>
	public ZGAchievement() {}
}
