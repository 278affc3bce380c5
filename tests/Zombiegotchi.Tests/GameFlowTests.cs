// New game, storage room, in-game menu, back to the title and resume, save and load.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the game from the title through Play's boot and host commands, and checks the screen text
/// and the game state after each step: a new game, choosing a specimen in the storage room, the lab
/// menu pages, going back to the title and resuming, and a full save and load. Each test boots on
/// its own temporary save. SavedGame and the last test change the player info, save it and boot
/// again on the same prefs path, so the values come back through the game's load rather than from
/// memory. Mode, Item and Play.Get read game fields by name. Dump turns every player-info field
/// into a string, so a whole save can be compared field by field.
/// </summary>
public class GameFlowTests
{
	// A saved game with a specimen at the given story level, booted again at the title.
	static string SavedGame(int iStoryLevel)
	{
		// Boot returns the temporary prefs path it created. The second Boot below reuses that
		// path, so the game restarts at the title with this save loaded.
		string prefs = Play.Boot();
		Play.Info.m_iZombie = 3;
		Play.Info.m_iStoryLevel = iStoryLevel;
		Play.Info.m_iPoints = 120;
		// Level 1 unlocks items a new game lacks. The new-game test later checks that the Axe is
		// gone again.
		Play.Game.TryUnlockItem("Axe", 1);
		Play.Game.TryUnlockItem("Pistol", 1);
		// An ammo of 3 differs from the pistol's fresh 12, so a kept save can be told apart from a
		// reset one.
		Play.Info.SetItemAmmo("Pistol", 3);
		// Saving has to come before the reboot, because the reboot loads from the prefs file.
		Play.Info.SavePlayerInfo();
		Play.Boot(prefs);
		return prefs;
	}

	/// <summary>
	/// The current mode, compared against the ZGGame.Mode_ constants.
	/// </summary>
	static int Mode { get { return Play.Get<int>("m_iMode"); } }

	/// <summary>
	/// Looks the name up in the game's table of all items. A name that is not there gives null, so
	/// the caller's member access throws.
	/// </summary>
	static ZGItem Item(string szName) { return (ZGItem)Play.Get<System.Collections.Hashtable>("m_AllItemsHash")[szName]; }

	/// <summary>
	/// Arrays are dumped element by element, each followed by a comma. For example, an array
	/// holding 1 and "StickA" becomes "1,StickA,". A ZGDamageInfo is dumped as its public field
	/// values in reflection order, and any other value as its string form.
	/// </summary>
	static string Dump(object o)
	{
		if (o is UnityScript.Lang.Array a) { string s = ""; foreach (object x in a) s += Dump(x) + ","; return s; }
		if (o is ZGDamageInfo) { string s = ""; foreach (FieldInfo f in typeof(ZGDamageInfo).GetFields()) s += f.GetValue(o) + ","; return s; }
		// Every Hashtable dumps to the empty string, so hashtable fields always compare equal.
		return o is System.Collections.Hashtable ? "" : "" + o;
	}

	[Fact]
	public void NewGamePlaysTheFirstLogThenAnAcceptedSpecimenReachesTheLab()
	{
		Play.Boot();
		// Printed captures what the frames print while the press runs. The first log's subtitle
		// appears at 0.0 s.
		Assert.Contains("subtitles at 0.0 s: Research log, day one. Wood's", Play.Printed("press OnMenuNewGame"));
		string screen = Host.Screen();
		Assert.Contains("OnGoToStorageRoom", screen);
		Assert.Equal(1, Play.Info.m_iStoryLevel);
		// -1 stands for no specimen chosen yet. Accepting one replaces it, which is checked
		// further down.
		Assert.Equal(-1, Play.Info.m_iZombie);
		Assert.Equal(10, Play.Info.m_Items.length);
		Assert.Equal(12, System.Convert.ToInt32(Play.Info.m_ItemsAmmo[0]));

		Assert.Contains("OnAcceptZombie", Play.Do("press OnGoToStorageRoom"));
		Assert.Equal(ZGGame.Mode_SelectZombie, Mode);

		// Log 1 plays, then the basics note
		screen = Play.Do("press OnAcceptZombie");
		Assert.Contains("Research Protocol", screen);
		Assert.Contains("0 RP", screen);
		Assert.Equal(ZGGame.Mode_Play, Mode);
		Assert.NotEqual(-1, Play.Info.m_iZombie);
		Assert.Equal(Play.Info.m_iZombie, PlayerPrefs.GetInt("m_iZombie"));
		Assert.True(Play.Game.m_Zombie.gameObject.active);

		// Closing the basics note moves the story from level 1 to level 2 and shows the lab menu.
		Assert.Contains("m_ListMenu:", Play.Do("press OnNoteBackButton"));
		Assert.Equal(2, Play.Info.m_iStoryLevel);
		screen = Play.Do("tap m_ListMenu 1");
		// Entry 1 of the lab menu opens the weapons page. The Stick sits at index 2, which
		// ReactionTests relies on.
		Assert.Contains("m_ListWeapons: [0] Pistol 0/6 (12) [1] Beach / Ball 0/3 [2] Stick 0/6", screen);
	}

	[Fact]
	public void NewGameOverASavedSpecimenAsksFirst()
	{
		// Saved at story level 5 with specimen 3 and 120 RP, then rebooted at the title.
		SavedGame(5);
		string screen = Play.Do("press OnMenuNewGame");
		Assert.Contains("Are you sure you want to", screen);
		Assert.Contains("OnConfirmationNo", screen);

		// No keeps the save
		screen = Play.Do("press OnConfirmationNo");
		Assert.DoesNotContain("OnConfirmationYes", screen);
		Assert.Contains("OnMenuResume", screen);
		Assert.Equal(ZGGame.Mode_Menu, Mode);
		Assert.Equal(3, Play.Info.m_iZombie);
		Assert.Equal(120, Play.Info.m_iPoints);
		Assert.Equal(3, PlayerPrefs.GetInt("m_iZombie"));
		// The pistol's saved ammo of 3 is still loaded, so No changed nothing.
		Assert.Equal(3, Item("Pistol").m_iAmmo);

		// Yes starts over
		Assert.Contains("OnGoToStorageRoom", Play.Do("press OnMenuNewGame", "press OnConfirmationYes"));
		Assert.Equal(0, Play.Info.m_iPoints);
		Assert.Equal(1, Play.Info.m_iStoryLevel);
		// The reset is written to PlayerPrefs at once, not only to memory.
		Assert.Equal(-1, PlayerPrefs.GetInt("m_iZombie"));
		Assert.False(Play.Info.m_ItemsHash.ContainsKey("Axe"));
		// The pistol is back at its fresh 12.
		Assert.Equal(12, Item("Pistol").m_iAmmo);
	}

	[Fact]
	public void StorageRoomSlidesBetweenSpecimensAndAcceptsOne()
	{
		Play.Boot();
		Play.Do("press OnMenuNewGame", "press OnGoToStorageRoom");
		int iZombie = Play.Info.m_iZombie;
		Transform container = Play.Game.m_ZombieContainer;

		string screen = Play.Do("press OnNextZombie");
		Assert.Contains("OnPreviousZombie OnNextZombie OnAcceptZombie", screen);
		// Next advances the index by one modulo NbZombies, so from the last specimen it wraps to
		// 0.
		Assert.Equal((iZombie + 1) % ZGGame.NbZombies, Play.Info.m_iZombie);
		// After Next, the selection scroller stands at ZombieSelectionScrollWidth and the
		// container at ZombiePosX.
		Assert.Equal(ZGGame.ZombieSelectionScrollWidth, Play.Game.m_ZombieSelectionScrolling.transform.position.x);
		Assert.Equal(ZGGame.ZombiePosX, container.position.x);
		Assert.True(Play.Game.m_Zombie.gameObject.active);

		// Previous wraps from the first specimen to the last
		Play.Info.m_iZombie = 0;
		Assert.Contains("OnAcceptZombie", Play.Do("press OnPreviousZombie"));
		Assert.Equal(ZGGame.NbZombies - 1, Play.Info.m_iZombie);
		// After Previous, the scroller stands at 0 instead of at the scroll width.
		Assert.Equal(0f, Play.Game.m_ZombieSelectionScrolling.transform.position.x);

		Play.Do("press OnAcceptZombie");
		Assert.Equal(ZGGame.Mode_Play, Mode);
		Assert.Equal(ZGGame.NbZombies - 1, PlayerPrefs.GetInt("m_iZombie"));
		Assert.Equal(Play.Info.m_iZombieBackground, PlayerPrefs.GetInt("m_iZombieBackground"));
		// Accepting moves the container to the full play position on all three axes.
		Assert.Equal(new Vector3(ZGGame.ZombiePosX, ZGGame.ZombiePosY, ZGGame.ZombiePosZ), container.position);
	}

	[Fact]
	public void MenuListOpensEachPageAndItsBackButtonReturns()
	{
		Play.NewGameToLab();
		Play.Do("press OnNoteBackButton");
		UIScrollList menu = Play.Get<UIScrollList>("m_ListMenu");
		// At story level 2 the lab menu has six entries.
		Assert.Equal(6, menu.Count);

		string screen = Play.Do("tap m_ListMenu 0");
		Assert.Contains("Use items on the specimen / 0/5 /  / Discover enough reactions / 0/3", screen);
		Assert.DoesNotContain("m_ListMenu:", screen);
		Assert.Contains("m_ListMenu:", Play.Do("press OnBackToMenu"));
		Assert.Contains("m_ListFood: [0] Apple 0/4 (8) [1] Chunk / of Meat 0/4 (10) [2] Kebab 0/4 (8)", Play.Do("tap m_ListMenu 2"));
		Assert.Contains("m_ListMenu:", Play.Do("press OnBackToMenu"));
		Assert.Contains("m_ListObjects: [0] Book", Play.Do("tap m_ListMenu 3"));
		Assert.Contains("m_ListMenu:", Play.Do("press OnBackToMenu"));
		Assert.Contains("OnMusicCB[x]", Play.Do("tap m_ListMenu 4"));
		Assert.Contains("m_ListMenu:", Play.Do("press OnBackToMenu"));

		// Data from story level 3, Research from level 4
		SavedGame(3);
		Play.Do("press OnMenuResume");
		Assert.Equal(7, Play.Get<UIScrollList>("m_ListMenu").Count);
		Assert.Equal("m_MenuItemDataPrefab(Clone)", Play.Get<UIScrollList>("m_ListMenu").ItemAt(4).name);
		SavedGame(4);
		screen = Play.Do("press OnMenuResume");
		// At level 4, Research takes index 4 and pushes Data to 5 and Options to 6.
		Assert.Contains("[4] Research [5] Data [6] Options [7] Menu", screen);
		Assert.Contains("m_ListResearch: [0] Specimen / 100 RP", Play.Do("tap m_ListMenu 4"));
		Assert.Contains("m_ListData: [0] Specimen", Play.Do("press OnBackToMenu", "tap m_ListMenu 5"));
		Assert.Contains("m_ListMenu:", Play.Do("press OnBackToMenu"));
	}

	[Fact]
	public void BackToTheTitleThenResumeOrTheStoreLinkOrQuit()
	{
		Play.NewGameToLab();
		string prefs = PlayerPrefs.path;
		int iZombie = Play.Info.m_iZombie;
		// With the six entries of level 2, index 5 leads back to the title.
		string screen = Play.Do("press OnNoteBackButton", "tap m_ListMenu 5");
		Assert.Contains("buttons: OnMenuNewGame OnMenuResume OnMenuRange", screen);
		// The title shows no RP counter.
		Assert.DoesNotContain("RP", screen);
		Assert.Equal(ZGGame.Mode_Menu, Mode);

		Play.Do("press OnMenuRange");
		// The only effect of this press that can be checked is the URL the player recorded.
		Assert.Contains("https://play.google.com/store/apps/details?id=com.solmeno.rangeofthedead", Player.openedURLs);

		Assert.Contains("m_ListMenu:", Play.Do("press OnMenuResume"));
		Assert.Equal(ZGGame.Mode_Play, Mode);
		Assert.Equal(iZombie, Play.Info.m_iZombie);

		// A terminated or incapacitated specimen resumes in the storage room, with a fresh one
		foreach (bool bDead in new bool[] { true, false })
		{
			// Each pass reboots on the same save, damages the specimen, saves, and boots again.
			Play.Boot(prefs);
			if (bDead) Play.Info.m_HeadDamageInfo.m_iHealth = 0;
			else Play.Info.m_LeftLegDamageInfo.m_iHealth = Play.Info.m_RightLegDamageInfo.m_iHealth = 0;
			Play.Info.SavePlayerInfo();
			Play.Boot(prefs);
			// At the title, a dead or incapacitated specimen is hidden.
			Assert.False(Play.Game.m_Zombie.gameObject.active);
			Assert.Contains("OnPreviousZombie OnNextZombie OnAcceptZombie", Play.Do("press OnMenuResume"));
			Assert.Equal(ZGGame.Mode_SelectZombie, Mode);
			// Resuming this way resets the body parts to full health.
			Assert.Equal(100, Play.Info.m_HeadDamageInfo.m_iHealth);
			Assert.Equal(100, Play.Info.m_LeftLegDamageInfo.m_iHealth);
			// Accepting returns to the lab. The next pass then starts again from this save.
			Assert.Contains("m_ListMenu:", Play.Do("press OnAcceptZombie"));
		}

		Play.Do("quit");
		Assert.True(Player.quitRequested);
	}

	[Fact]
	public void EverythingSavedIsLoadedAtTheNextStart()
	{
		string prefs = Play.Boot();
		ZGPlayerInfo info = Play.Info;
		int n = 1;
		// Each int field gets the next number of a count shared across types, so every value is
		// distinct. A float gets that number plus 0.25, and a string gets "s" followed by it. For
		// example, an int, a float and a string in that order get 1, 2.25 and "s3".
		foreach (FieldInfo f in typeof(ZGPlayerInfo).GetFields())
		{
			if (f.FieldType == typeof(int)) f.SetValue(info, n++);
			else if (f.FieldType == typeof(float)) f.SetValue(info, n++ + 0.25f);
			else if (f.FieldType == typeof(string)) f.SetValue(info, "s" + n++);
			else if (f.FieldType == typeof(bool)) f.SetValue(info, f.Name != "m_bSound" && f.Name != "m_bShowingResults");
		}
		// Fixed values replace the numbered ones for the specimen, the story level and the
		// research name.
		info.m_iZombie = 4;
		info.m_iStoryLevel = 2;
		info.m_szResearchName = "";
		Play.Game.TryUnlockItem("Pistol", 1);
		Play.Game.TryUnlockItem("Axe", 2);
		info.SetItemAmmo("Pistol", 5);
		// An entry goes into each array and into the damage infos, so their dumps are not empty
		// and a lost entry would show.
		info.m_ItemsUsed.Add(1);
		info.m_Techniques[3] = 2;
		info.m_SeenReactions.Add("StickA");
		info.m_UsedReactions.Add("StickA");
		info.m_UsedReactions.Add("2");
		info.m_SeenKillTypes.Add("AxeKill");
		info.m_completedAchievements[2] = true;
		info.m_TorsoDamageInfo.m_iBullets = 2;
		info.m_JawDamageInfo.m_bRippedOff = true;
		info.m_TorsoDamageInfo.m_bHasPie = true;
		// The snapshot is taken before saving and compared after the reboot.
		Dictionary<string, string> saved = new Dictionary<string, string>();
		foreach (FieldInfo f in typeof(ZGPlayerInfo).GetFields())
			saved[f.Name] = Dump(f.GetValue(info));
		info.SavePlayerInfo();

		Play.Boot(prefs);
		foreach (FieldInfo f in typeof(ZGPlayerInfo).GetFields())
			Assert.True(saved[f.Name] == Dump(f.GetValue(Play.Info)), f.Name + ": " + saved[f.Name] + " / " + Dump(f.GetValue(Play.Info)));
		// Dump skips hashtables, so this checks the seen-reaction lookup separately after the
		// load.
		Assert.True(Play.Info.HasSeenReaction("StickA"));

		// The second run resumes the same specimen, points and items
		string screen = Play.Do("press OnMenuResume", "tap m_ListMenu 1");
		Assert.Contains(Play.Info.m_iPoints + " RP", screen);
		// The pistol keeps its saved 5 rounds. The Axe, unlocked at level 2, follows it.
		Assert.Contains("m_ListWeapons: [0] Pistol 0/6 (5) [1] Axe 0/4", screen);
		Assert.Equal(4, Play.Info.m_iZombie);
	}
}
