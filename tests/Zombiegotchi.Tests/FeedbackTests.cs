// Feedback: the update feed, the lab message boxes and their tips, the stat voice alerts and the achievements.
using System;
using System.Reflection;
using System.Text;
using UnityEngine;
using Xunit;

public class FeedbackTests
{
	// A new game brought to the lab menu, then saved with the given changes and resumed.
	static string Lab(Action<ZGPlayerInfo> change)
	{
		// The presses take a new game to the lab menu, so change works on a started game. The game
		// is then saved, the returned string is booted again and the game is resumed.
		string prefs = Play.Boot();
		Play.Do("press OnMenuNewGame", "press OnGoToStorageRoom", "press OnAcceptZombie", "press OnNoteBackButton");
		change(Play.Info);
		Play.Info.SavePlayerInfo();
		Play.Boot(prefs);
		Play.Do("press OnMenuResume");
		// The string is returned so a test can boot the same saved data later.
		return prefs;
	}

	// The texts of the update feed, one a line.
	static string Feed(string screen)
	{
		// Each screen line under m_UpdateMessageContainer is cut after its first ": ". For
		// example, "m_UpdateMessageContainer/0: [#FFFFFF]Basic Reaction" gives "[#FFFFFF]Basic
		// Reaction" and a newline. A matching line with no ": " would give all but its first
		// character, since IndexOf returns -1.
		StringBuilder sb = new StringBuilder();
		foreach (string line in screen.Split('\n'))
			if (line.StartsWith("m_UpdateMessageContainer/")) sb.Append(line.Substring(line.IndexOf(": ") + 2).Trim() + "\n");
		return sb.ToString();
	}

	static AudioClip LastSfx()
	{
		// The last one-shot clip is read from the private field m_LastOneShot of the SFX source.
		// If that field is renamed, GetField gives null and this line throws.
		return (AudioClip)typeof(AudioSource).GetField("m_LastOneShot", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Play.Get<AudioSource>("m_SFXSoundSource"));
	}

	static ZGAssetsDB DB { get { return Play.Get<ZGAssetsDB>("m_AssetsDB"); } }

	static bool Completed(int iAchievement)
	{
		return Convert.ToBoolean(Play.Info.m_completedAchievements[iAchievement]);
	}

	[Fact]
	public void ReactionFeedShowsItsMessagesInTheirColoursWithTheirSoundThenFades()
	{
		Lab(i => { });
		Play.Do("tap m_ListMenu 2");
		// A first use of food 0 gives the new-reaction message alone.
		Assert.Equal("[#CCFFCC]New Basic Reaction\n", Feed(Play.Do("tap m_ListFood 0")));

		// The next reaction clears what is left of the feed: only its own messages follow, one by one
		string feed = Feed(Play.Do("tap m_ListFood 0", "wait 4"));
		Assert.Equal("[#FFFFFF]Basic Reaction\n[#FFFFFF]Research Points: 20\n[#CCFFCC]Mood plus 0.1%\n[#CCFFCC]Humanity plus 0.1%\n[#CCFFCC]Hunger plus 0.1%\n", feed);
		Assert.Same(DB.m_UpdateMessageSound, LastSfx());
		// 6 s later every message has faded out, so the feed is empty.
		Assert.Equal("", Feed(Play.Do("wait 6")));
	}

	[Fact]
	public void MaxRPTipShowsInTheLabOnceThenGoes()
	{
		Lab(i => { i.m_iStoryLevel = 5; i.m_Techniques[ZGGame.Technique_ResearchRate] = 2; });
		Play.Do("tap m_ListMenu 4", "tap m_ListResearch 0");
		string screen = Play.TapNow("m_ListResearchTechniques", 1);	// 350 RP > 300 max
		Assert.Contains("m_MessageBox/Title: Maximum RP Exceeded", screen);
		Assert.Contains("m_MessageBox/Message: You should research your Maximum RP technique.", screen);
		Assert.Same(DB.m_MessageBoxSound, LastSfx());
		// The box is gone after 4 s. A second tap on the same technique shows no box, only the
		// error sound, so the tip shows once.
		Player.RunFor(4);
		Assert.DoesNotContain("m_MessageBox", Host.Screen());
		Assert.DoesNotContain("m_MessageBox", Play.TapNow("m_ListResearchTechniques", 1));
		Assert.Same(DB.m_ErrorSound, LastSfx());
	}

	[Fact]
	public void TipsShowOnlyUnderTheirConditions()
	{
		// A new game's first menu tells to check the objectives, once
		string screen = Play.NewGameToLab();
		// The box is not on the screen that ends the new game; it appears only after the note is
		// closed.
		Assert.DoesNotContain("m_MessageBox", screen);
		Assert.Contains("m_MessageBox/Title: Know what to do", Play.Do("press OnNoteBackButton"));
		Assert.DoesNotContain("m_MessageBox", Play.Do("wait 5", "tap m_ListMenu 2", "press OnBackToMenu"));

		// Item research: from story level 4, once more than 50 actions are done
		Lab(i => { i.m_iStoryLevel = ZGGame.ItemResearchStoryLevel - 1; i.m_iTotalActions = 60; });
		// One level below ZGGame.ItemResearchStoryLevel, 60 actions give no tip, and at that level
		// 50 actions still give none.
		Assert.DoesNotContain("m_MessageBox", Host.Screen());
		Lab(i => { i.m_iStoryLevel = ZGGame.ItemResearchStoryLevel; i.m_iTotalActions = 50; });
		Assert.DoesNotContain("m_MessageBox", Host.Screen());
		// This count is set live, without a save. 51 actions brings the tip, which shows when menu
		// entry 2 is tapped.
		Play.Info.m_iTotalActions = 51;
		screen = Play.Do("tap m_ListMenu 2");
		Assert.Contains("m_MessageBox/Title: Item Research", screen);
		Assert.Contains("m_MessageBox/Message: Press and hold an item to access its information and research it.", screen);
		Assert.DoesNotContain("m_MessageBox", Play.Do("wait 5", "press OnBackToMenu"));

		// Max RP: not for a cost within the maximum
		Lab(i => { i.m_iStoryLevel = 5; });
		Play.Do("tap m_ListMenu 4", "tap m_ListResearch 0");
		Assert.DoesNotContain("m_MessageBox", Play.TapNow("m_ListResearchTechniques", 0));	// 250 RP, none owned
		Assert.Same(DB.m_ErrorSound, LastSfx());
		// A refused buy within budget must not mark the max-RP tip as seen.
		Assert.False(Play.Info.m_bSeenMaxRPMessage);
	}

	[Fact]
	public void StatAlertsComeOneAtATimeAtEachHalfAndEndOnce()
	{
		Lab(i => { });
		// Each row's checks depend on the alerts given before it. Hunger 74.9 gives no alert, the
		// first 100 gives the half-starved alert, only the next 100 gives the full one, and a
		// third 100 gives none. Dropping humanity from 100 to 0 gives no alert, mood 25.1 gives
		// none, and 25 gives half aggressive.
		object[] steps = {
			// hunger, humanity, mood, the alert, its sound
			74.9f, 0f, 50f, null, null,
			100f, 0f, 50f, "[#FFCCCC]The specimen is half starved.", DB.m_UpdateNegative,
			100f, 0f, 50f, "[#FF8888]The specimen is fully starved.", DB.m_UpdateNegative,
			100f, 0f, 50f, null, null,
			25f, 0f, 50f, "[#CCFFCC]The specimen is half overfed.", DB.m_UpdatePositive,
			0f, 0f, 50f, "[#88FF88]The specimen is fully overfed.", DB.m_UpdatePositive,
			50f, 49.9f, 50f, null, null,
			50f, 50f, 50f, "[#CCFFCC]The specimen has half \"humanity\".", DB.m_UpdatePositive,
			50f, 100f, 50f, "[#88FF88]The specimen has full \"humanity\".", DB.m_UpdatePositive,
			50f, 0f, 25.1f, null, null,
			50f, 0f, 25f, "[#FFCCCC]The specimen is half aggressive.", DB.m_UpdateNegative,
			50f, 0f, 0f, "[#FF8888]The specimen is fully aggressive.", DB.m_UpdateNegative,
			50f, 0f, 75f, "[#CCFFCC]The specimen is half passive.", DB.m_UpdatePositive,
			50f, 0f, 100f, "[#88FF88]The specimen is fully passive.", DB.m_UpdatePositive };
		// Each step reads five table entries, at s to s + 4.
		for (int s = 0; s < steps.Length; s += 5)
		{
			Play.Do("press OnBackToMenu");	// waits for the last alert's voice to end
			Play.Info.m_fHunger = (float)steps[s];
			Play.Info.m_fHumanity = (float)steps[s + 1];
			Play.Info.m_fMood = (float)steps[s + 2];
			string feed = Feed(Play.TapNow("m_ListMenu", 2));
			Assert.Equal(steps[s + 3] == null ? "" : steps[s + 3] + "\n", feed);
			if (steps[s + 4] != null) Assert.Same(steps[s + 4], LastSfx());
			Assert.Equal(steps[s + 3] != null, Play.Get<AudioSource>("m_VoicesSoundSource").isPlaying);	// with its voice
		}
	}

	[Fact]
	public void AchievementCompletesOnceWithItsRewardAndShowsOnItsPage()
	{
		// 49 actions plus the one action the tap makes reaches the 50 of Actions1.
		string prefs = Lab(i => { i.m_iStoryLevel = 3; i.m_iTotalActions = 49; });
		Play.Do("tap m_ListMenu 2");
		string screen = Play.Do("tap m_ListFood 0");
		Assert.Contains("m_MessageBox/Title: Achievement", screen);
		Assert.Contains("m_MessageBox/Message: Do a total of 50 actions.", screen);
		Assert.Contains("m_MessageBox/Points: 50 RP", screen);
		Assert.Contains("m_Points: 110 RP", screen);	// 60 for the new reaction, 50 for the achievement
		Assert.True(Completed(ZGAchievement.Actions1));

		// Once: the next reaction only earns its own points
		screen = Play.Do("wait 5", "tap m_ListFood 0", "wait 2");
		Assert.DoesNotContain("m_MessageBox", screen);
		// 110 plus 20 for the now known reaction gives 130, with no second reward.
		Assert.Contains("m_Points: 130 RP", screen);

		// Saved, and checked on the first achievements page
		Play.Boot(prefs);
		// At story level 3 the data list is menu entry 4, and achievements are its entry 1.
		Play.Do("press OnMenuResume", "tap m_ListMenu 4");
		screen = Play.Do("tap m_ListData 1");
		Assert.Contains("m_AchievementSlots[0]/Description: Do a total of 50 actions.", screen);
		Assert.Contains("m_AchievementSlots[0]/Checkbox: [x]", screen);
		Assert.Contains("m_AchievementSlots[1]/Description: Do a total of 250 actions.", screen);
		Assert.Contains("m_AchievementSlots[1]/Checkbox: [ ]", screen);
	}

	static string CompletedList()
	{
		StringBuilder sb = new StringBuilder();
		// Every public static int of ZGAchievement is taken as an achievement index, except names
		// ending in Count and the name Max. Completed ones are listed by name, in the order
		// reflection returns the fields.
		foreach (FieldInfo f in typeof(ZGAchievement).GetFields(BindingFlags.Static | BindingFlags.Public))
			if (f.FieldType == typeof(int) && !f.Name.EndsWith("Count") && f.Name != "Max" && Completed((int)f.GetValue(null))) sb.Append(f.Name + " ");
		return sb.ToString().Trim();
	}

	[Fact]
	public void AReactionCompletesTheReactionAndTerminationAchievementsWhoseCountsAreReached()
	{
		// Food 0, tapped below, is the apple left out of the food loop, so that tap completes
		// TryAllFood. With one kill type left unseen, no all-kill-types achievement may complete.
		Lab(i => {
			i.m_iStoryLevel = 3;
			i.m_iTotalActions = 249;		// +1: 250
			i.m_iAgressiveReactions = 4;
			i.m_iNormalReactions = 19;		// +1 new: 20
			i.m_iPassiveReactions = 40;
			i.m_iAdvancedReactions = 14;
			i.m_iAppropriateItems = 9;
			i.m_fPoundsOfFoodFed = 19.9f;
			i.m_iAnimalsKilled = 10;
			i.m_iCutLimbs = 4;
			i.m_iBulletsShot = 200;
			i.m_iSpecimensTerminated = 5;
			foreach (object w in ZGGame.AllWeapons) { i.UnlockItem((string)w, 1); i.UseItem((string)w); }
			for (int f = 1; f < ZGGame.AllFood.length; ++f) { i.UnlockItem((string)ZGGame.AllFood[f], 1); i.UseItem((string)ZGGame.AllFood[f]); }	// all but the apple, used below
			foreach (object t in ZGGame.AllJawBreakTypes) i.SeeKillType((string)t);
			for (int k = 1; k < ZGGame.AllKillTypes.length; ++k) i.SeeKillType((string)ZGGame.AllKillTypes[k]);	// all but one
		});
		// Counts such as the five terminated specimens and the used weapons are already reached
		// when the game loads, yet nothing is completed until a reaction is made.
		Assert.Equal("", CompletedList());
		Play.Do("tap m_ListMenu 2");
		string screen = Play.Do("tap m_ListFood 0");
		Assert.Equal("Actions1 Actions2 NeutralReactions1 NeutralReactions2 PassiveReactions1 PassiveReactions2 PassiveReactions3 AdvancedReactions1 "
			+ "AppropriateItems1 KillZombies1 KillZombies2 TryAllWeapons TryAllFood FeedPounds1 KillAnimals1 KillAnimals2 CutLimbs1 CutLimbs2 CutLimbs3 TriggerHappy AllBreakJawTypes", CompletedList());
		// The expected total is 3110: 60 for the new reaction plus 21 rewards, one for each name
		// in the list above.
		Assert.Equal(60 + 50 + 100 + 50 + 100 + 50 + 100 + 250 + 50 + 50 + 50 + 100 + 500 + 500 + 50 + 50 + 100 + 50 + 100 + 250 + 250 + 250, Play.Info.m_iPoints);	// the reaction's, then each reward

		// One message box at a time, in order
		Assert.Contains("m_MessageBox/Message: Do a total of 50 actions.", screen);
		// The second box comes only after the first has gone, 4.5 s later.
		Assert.Contains("m_MessageBox/Message: Do a total of 250 actions.", Play.Do("wait 4.5"));
	}

	[Fact]
	public void TheMenuCompletesTheResearchAchievementsAndTheGameAtFullCompletion()
	{
		Lab(i => {
			// No reaction is made here. Resuming to the lab menu alone completes the research
			// achievements, and the first of them is shown in a box.
			for (int n = 0; n < 10; ++n) i.UnlockItem((string)ZGGame.AllObjects[n], ZGGame.MaxItemResearchLevel);
			i.m_iFullResearchSpecimens = 5;
			for (int t = 0; t < ZGGame.Technique_Max; ++t) i.m_Techniques[t] = 1;
		});
		Assert.Equal("FullResearchItems1 FullResearchItems2 FullResearchSpecimens1 FullResearchSpecimens2 ResearchAllTechniques", CompletedList());
		Assert.Contains("m_MessageBox/Message: Fully research 1 item.", Host.Screen());

		// The whole game: every action, reaction, tape, note and other achievement
		Lab(i => {
			i.m_iTotalActions = 100000;
			for (int r = 0; r < Play.Get<int>("m_iTotalReactions"); ++r) i.SeeReaction("R" + r);
			i.m_iTotalTapes = Play.Get<int>("m_iTotalTapes");
			// Notes are set one short, so CompleteGame stays open until the live increment below
			// and the tap on menu entry 2 complete it.
			i.m_iTotalNotes = Play.Get<int>("m_iTotalNotes") - 1;
			for (int a = 0; a < ZGAchievement.Max; ++a) i.m_completedAchievements[a] = a != ZGAchievement.CompleteGame;
		});
		Assert.False(Completed(ZGAchievement.CompleteGame));
		Play.Info.m_iTotalNotes++;
		Assert.Contains("m_MessageBox/Message: Reach 100% on your total completion statistic.", Play.Do("tap m_ListMenu 2"));
		Assert.True(Completed(ZGAchievement.CompleteGame));
	}
}
