// Using items on the specimen, its termination and its idle life.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks what happens when an item is used on the specimen: which reaction is chosen, what it pays
/// in research points, how it changes mood, humanity and hunger, and what happens to an empty item.
/// It also covers how damage terminates or incapacitates the specimen and how the idle clip and
/// music behave. Lab plays a new game up to the lab menu. Resume goes on from there, lets setup
/// edit the player info, saves, reboots on the same path and resumes, so the edits come in through
/// the game's load. Most tests play through host taps. TestReaction, FindReaction,
/// CanTriggerAdvancedReaction and ReactToItem are also called directly against hand-set player
/// info. AssertBackToIdle checks the state every item use ends in.
/// </summary>
public class ReactionTests
{
	// A new game up to the lab menu.
	static string Lab()
	{
		Play.NewGameToLab();
		return Play.Do("press OnNoteBackButton");
	}

	// A new game up to the lab, then the saved game changed by setup, read back and resumed.
	static string Resume(Action<ZGPlayerInfo> setup)
	{
		Lab();
		// After Lab, PlayerPrefs.path holds the temporary save that Lab's boot created.
		string prefs = PlayerPrefs.path;
		// setup edits the live player info, and SavePlayerInfo then writes it out before the
		// reboot.
		setup(Play.Info);
		Play.Info.SavePlayerInfo();
		Play.Boot(prefs);
		return Play.Do("press OnMenuResume");
	}

	static ZGItem Item(string name) { return Play.Get<System.Collections.Hashtable>("m_AllItemsHash")[name] as ZGItem; }

	static void AssertBackToIdle(int section)
	{
		// The section is back to the one the item was chosen from, an idle clip plays, and no
		// loading is pending.
		Assert.Equal(section, Play.Get<int>("m_iSection"));
		Assert.Contains("idle", Play.Game.m_Zombie.GetCurrentAnim());
		Assert.Equal(ZGGame.LoadingMode_None, Play.Get<int>("m_iLoadingMode"));
	}

	[Fact]
	public void AStickOnTheChosenTargetHitsItAndTheZombieGoesBackToIdle()
	{
		Lab();
		// Entry 1 of the lab menu opens the weapons page, where index 2 is the Stick in a new
		// game.
		string screen = Play.Do("tap m_ListMenu 1", "tap m_ListWeapons 2");
		Assert.Equal(ZGGame.Section_WeaponTargeting, Play.Get<int>("m_iSection"));
		foreach (string target in new[] { "OnHeadTarget", "OnTorsoTarget", "OnLeftArmTarget", "OnRightArmTarget", "OnLeftLegTarget", "OnRightLegTarget" })
			Assert.Contains(target, screen);
		// The Stick offers the six body parts but no legs or ground target.
		Assert.DoesNotContain("OnLegsTarget", screen);
		Assert.DoesNotContain("OnGroundTarget", screen);

		screen = Play.Do("press OnHeadTarget");
		Assert.True(Play.Info.HasSeenReaction("Stick_Head"));
		// A head target's damage lands on the jaw.
		Assert.Equal(90, Play.Info.m_JawDamageInfo.m_iHealth);	// DoWeaponImpact at the clip's impact frame
		Assert.Contains("m_Points: 60 RP", screen);
		AssertBackToIdle(ZGGame.Section_Weapons);

		// A weapon whose reactions share one target skips the targeting
		Play.Do("tap m_ListWeapons 1");
		Assert.True(Play.Info.HasSeenReaction("BeachBall_Neutral"));
		AssertBackToIdle(ZGGame.Section_Weapons);
	}

	[Fact]
	public void GivingAnObjectEndsInItsReaction()
	{
		Lab();
		string screen = Play.Do("tap m_ListMenu 3", "tap m_ListObjects 0");
		Assert.True(Play.Info.HasSeenReaction("Book_Neutral"));
		Assert.Contains("Book 1/4", screen);
		Assert.Contains("m_Points: 60 RP", screen);
		AssertBackToIdle(ZGGame.Section_Objects);

		// No reaction after a new one: nothing is announced as new
		UnityScript.Lang.Array feed = Play.Get<UnityScript.Lang.Array>("m_UpdateMessages");
		// n is the feed's length before the call, so feed[n] is the first message the call adds.
		int n = feed.length;
		// The Book's reaction has been seen already, so its message reads plain Basic Reaction,
		// without New.
		Play.Game.ReactToItem(Item("Book"), ZGGame.Target_Item, ZGGame.Section_Objects, null);
		Assert.Equal("[#FFFFFF]Basic Reaction", Play.Game.GetSpriteText((feed[n] as Transform).gameObject).Text);
	}

	[Fact]
	public void AReactionPaysItsPointsChangesTheStatsAndShowsItsPopup()
	{
		Lab();
		int actions = Play.Info.m_iTotalActions;
		// The four-second wait lets the results popup appear.
		string screen = Play.Do("tap m_ListMenu 2", "tap m_ListFood 0", "wait 4");
		Assert.Contains("New Basic Reaction", screen);
		Assert.Contains("Research Points: 60", screen);	// a new basic reaction pays 3 x 20
		// Each stat rises by 0.1 per use: mood goes from 50 to 50.1, and to 50.2 after the second
		// use below.
		Assert.Contains("Mood plus 0.1%", screen);
		Assert.Contains("Humanity plus 0.1%", screen);
		Assert.Contains("Hunger plus 0.1%", screen);
		Assert.Equal("Neutral", Play.Game.GetSpriteText(Play.Game.m_NewReaction, "Name").Text);
		Assert.Equal(actions + 1, Play.Info.m_iTotalActions);
		Assert.Equal(1, Play.Info.m_iNormalReactions);
		Assert.Contains("Apple 1/4 (8)", screen);	// the neutral reaction does not eat it up
		AssertBackToIdle(ZGGame.Section_Food);

		screen = Play.Do("tap m_ListFood 0", "wait 4");
		// 60 from the first use plus 20 for a repeat gives 80.
		Assert.Contains("m_Points: 80 RP", screen);	// seen before: 1 x 20
		Assert.DoesNotContain("New Basic Reaction", screen);
		Assert.Equal(80, Play.Info.m_iTotalRPEarned);
		Assert.Equal(50.2f, Play.Info.m_fMood, 3);
		Assert.Equal(50.2f, Play.Info.m_fHunger, 3);
	}

	[Fact]
	public void AnEmptyItemIsRefilledForItsCostOrRefused()
	{
		// The pistol is empty, and refilling it costs 25 of the 100 RP.
		Resume(info => { info.SetItemAmmo("Pistol", 0); info.m_iPoints = 100; });
		string screen = Play.Do("tap m_ListMenu 1");
		Assert.Contains("Refill / 25 RP", screen);
		screen = Play.Do("tap m_ListWeapons 0");
		// 100 − 25 = 75. The pistol is back at 12, and the tap goes on into targeting.
		Assert.Contains("m_Points: 75 RP", screen);
		Assert.Equal(12, Item("Pistol").m_iAmmo);
		Assert.Equal(ZGGame.Section_WeaponTargeting, Play.Get<int>("m_iSection"));

		// The refill costs 25 RP per item level: the chainsaw's 125
		Resume(info => { info.UnlockItem("Chainsaw", 1); info.SetItemAmmo("Chainsaw", 0); info.m_iPoints = 200; });
		Assert.Contains("Chainsaw 0/5 Refill / 125 RP", Play.Do("tap m_ListMenu 1"));
		Play.Do("tap m_ListWeapons 3");
		// 200 − 125 = 75.
		Assert.Equal(75, Play.Info.m_iPoints);

		// The research-cost technique lowers the price shown and the price charged alike
		Resume(info => { info.SetItemAmmo("Pistol", 0); info.m_iPoints = 100; info.m_Techniques[ZGGame.Technique_ResearchCost] = 2; });
		Assert.Contains("Refill / 20 RP", Play.Do("tap m_ListMenu 1"));
		Play.Do("tap m_ListWeapons 0");
		// 100 − 20 = 80.
		Assert.Equal(80, Play.Info.m_iPoints);

		// Short of points: nothing is charged and the item stays empty
		Resume(info => { info.SetItemAmmo("Apple", 0); info.m_iPoints = 10; });
		Play.Do("tap m_ListMenu 2", "tap m_ListFood 0");
		Assert.Equal(10, Play.Info.m_iPoints);
		Assert.Equal(0, Item("Apple").m_iAmmo);
		Assert.False(Play.Info.HasSeenReaction("Apple_Neutral"));
	}

	[Fact]
	public void AHeadShotTerminatesTheSpecimenWhichIsThenReplaced()
	{
		Lab();
		Play.Do("tap m_ListMenu 1", "tap m_ListWeapons 0");
		// A pistol shot to the head kills. Printed captures the feed line that announces it.
		Assert.Contains("feed: [#FF8888]Specimen terminated.", Play.Printed("press OnHeadTarget"));
		string screen = Host.Screen();
		Assert.True(Play.Game.IsZombieDead());
		Assert.Equal(1, Play.Info.m_iSpecimensTerminated);
		Assert.Equal(ZGGame.Section_ReadyToSelectZombie, Play.Get<int>("m_iSection"));
		Assert.Contains("OnGoToStorageRoom", screen);
		// The voice queued next is the one that asks for a new specimen.
		Assert.Same(Play.Game.m_AssetsDB.m_SelectNewZombieVoice, Play.Get<Transform>("m_VoicePrefab"));
		Assert.Equal("pistol_head", Play.Game.m_Zombie.GetCurrentAnim());	// stopped by DeathAnimEnded

		// Going to the storage room and accepting brings a fresh specimen, so the head's bullet
		// count is back to 0.
		screen = Play.Do("press OnGoToStorageRoom", "press OnAcceptZombie");
		Assert.False(Play.Game.IsZombieDead());
		Assert.Equal(0, Play.Info.m_HeadDamageInfo.m_iBullets);
		Assert.Contains("m_ListMenu", screen);
		Assert.Contains("idle", Play.Game.m_Zombie.GetCurrentAnim());
	}

	[Fact]
	public void TheIdleClipFollowsMoodAndLegsAndTheMoodMusicComesBack()
	{
		// Mood 10 gives the aggressive idle, mood 90 the passive one.
		Resume(info => info.m_fMood = 10);
		Assert.StartsWith("agressive_idle", Play.Game.m_Zombie.GetCurrentAnim());
		Resume(info => info.m_fMood = 90);
		Assert.StartsWith("passive_idle", Play.Game.m_Zombie.GetCurrentAnim());
		Play.Do("wait 5");
		Assert.True(Play.Game.m_ZombieVoice.isPlaying);	// the clip's moan

		// In play, after the music ends and a silence, the mood music starts again
		AudioSource music = Play.Game.m_MusicSoundSource;
		bool silence = false, again = false;
		// Runs one second at a time for at most 120 seconds. silence turns true once the music has
		// stopped, and again turns true at the first later second it plays, which ends the loop.
		for (int s = 0; s < 120 && !again; ++s) { Player.RunFor(1); silence |= !music.isPlaying; again = silence && music.isPlaying; }
		Assert.True(again);
		Assert.Equal(ZGGame.Mode_Play, Play.Get<int>("m_iMode"));

		// Both legs cut: incapacitated, and the legless idle
		Resume(info => Play.Game.TryUnlockItem("Axe", 1));
		Play.Do("tap m_ListMenu 1", "tap m_ListWeapons 3", "press OnLegsTarget");
		Assert.True(Play.Game.IsZombieIncapacitated());
		// Incapacitation counts as a termination too.
		Assert.Equal(1, Play.Info.m_iSpecimensTerminated);
		Assert.Equal(ZGGame.Section_ReadyToSelectZombie, Play.Get<int>("m_iSection"));
		Assert.Equal("legless_idle", Play.Game.m_Zombie.GetCurrentAnim());
	}

	[Fact]
	public void TestReactionChecksTargetMoodHumanityHungerAndSeenReactions()
	{
		Lab();
		ZGGame game = Play.Game;
		ZGPlayerInfo info = Play.Info;
		ZGReaction r = new ZGReaction();
		// With target Head, mood and hunger set to 50, and no reaction requirements, only the
		// target can fail.
		r.m_iTarget = ZGGame.Target_Head; r.m_fMoodRequirement = 50; r.m_fHungerRequirement = 50; r.m_ReactionRequirements = null;
		// The stats start at extremes, so that 50 is shown to ask nothing of either side.
		info.m_fMood = 0; info.m_fHunger = 100; info.m_fHumanity = 0;
		Assert.True(game.TestReaction(r, ZGGame.Target_Head));	// 50 asks nothing
		Assert.False(game.TestReaction(r, ZGGame.Target_Torso));
		r.m_fMoodRequirement = 55;	// above 50: at least
		// 54 fails and 55 passes, so the lower bound is inclusive.
		info.m_fMood = 54; Assert.False(game.TestReaction(r, ZGGame.Target_Head));
		info.m_fMood = 55; Assert.True(game.TestReaction(r, ZGGame.Target_Head));
		r.m_fMoodRequirement = 45;	// below 50: at most
		// Mood 55 is above the new upper bound of 45.
		Assert.False(game.TestReaction(r, ZGGame.Target_Head));
		// 45 passes, so the upper bound is inclusive too.
		info.m_fMood = 45; Assert.True(game.TestReaction(r, ZGGame.Target_Head));
		r.m_fHungerRequirement = 40;
		// Hunger is still 100, which is above the upper bound of 40.
		Assert.False(game.TestReaction(r, ZGGame.Target_Head));
		info.m_fHunger = 40; Assert.True(game.TestReaction(r, ZGGame.Target_Head));
		r.m_fHumanityRequirement = 5;
		// Humanity 0 fails a requirement of 5 and 5 passes, so a humanity requirement below 50
		// acts as a minimum, unlike mood and hunger.
		Assert.False(game.TestReaction(r, ZGGame.Target_Head));
		info.m_fHumanity = 5; Assert.True(game.TestReaction(r, ZGGame.Target_Head));
		// Requires the Stick_Head reaction to have been seen.
		r.m_ReactionRequirements = new UnityScript.Lang.Array(new object[] { "Stick_Head" });
		Assert.False(game.TestReaction(r, ZGGame.Target_Head));
		info.SeeReaction("Stick_Head"); Assert.True(game.TestReaction(r, ZGGame.Target_Head));
	}

	[Fact]
	public void TheAdvancedReactionComesOnceResearchedAndTheBasicsSeen()
	{
		// Puts the apple at its top research level, marks its three basic reactions as seen, and
		// sets the stats.
		Action<ZGPlayerInfo> ready = info =>
		{
			info.UnlockItem("Apple", ZGGame.MaxItemResearchLevel);
			info.SeeReaction("Apple_Agressive"); info.SeeReaction("Apple_Passive"); info.SeeReaction("Apple_Neutral");
			info.m_fMood = 60; info.m_fHumanity = 10; info.m_fHunger = 60;
			for (int i = 0; i < info.m_completedAchievements.length; ++i) info.m_completedAchievements[i] = true;	// no achievement reward
		};
		Resume(ready);
		ZGItem apple = Item("Apple");
		Assert.True(Play.Game.CanTriggerAdvancedReaction(apple));
		Assert.NotSame(apple.m_AdvancedReaction, Play.Game.FindReaction(apple, ZGGame.Target_Item, ZGGame.Section_Food));	// its mood asks 70
		// At mood 70 the apple's advanced reaction is the one chosen.
		Play.Info.m_fMood = 70;
		Assert.Same(apple.m_AdvancedReaction, Play.Game.FindReaction(apple, ZGGame.Target_Item, ZGGame.Section_Food));

		// Played: a new advanced reaction pays 5 x 20
		Resume(info => { ready(info); info.m_fMood = 80; });
		Play.Do("tap m_ListMenu 2", "tap m_ListFood 0");
		Assert.True(Play.Info.HasSeenReaction("Apple_Advanced"));
		Assert.Equal("Advanced", Play.Game.GetSpriteText(Play.Game.m_NewReaction, "Name").Text);
		Assert.Equal(1, Play.Info.m_iAdvancedReactions);
		// The new game starts at 0 RP, so 5 × 20 = 100.
		Assert.Equal(100, Play.Info.m_iPoints);
		AssertBackToIdle(ZGGame.Section_Food);

		// Not researched, or a basic reaction not seen yet: basic reactions only
		Play.Info.UnlockItem("Apple", 2);
		Assert.False(Play.Game.CanTriggerAdvancedReaction(apple));
		Play.Info.UnlockItem("Apple", ZGGame.MaxItemResearchLevel);
		// Removing one seen basic reaction also blocks it.
		Play.Info.m_SeenReactionsHash.Remove("Apple_Passive");
		Assert.False(Play.Game.CanTriggerAdvancedReaction(apple));
	}

	[Fact]
	public void OveruseCutsTheRewardAndTheRewardStopsAtMaxRP()
	{
		Lab();
		Play.Do("tap m_ListMenu 2");
		int[] points = new int[4];
		string screen = "";
		for (int i = 0; i < 4; ++i) { screen = Play.Do("tap m_ListFood 0", "wait 4"); points[i] = Play.Info.m_iPoints; }
		// The running total goes 60 (new, 3 × 20), +20, +20, +5, so the fourth use pays a quarter
		// of 20.
		Assert.Equal(new[] { 60, 80, 100, 105 }, points);	// uses 1, 6, 11: the 4th pays a quarter
		Assert.Contains("Overuse Penalty", screen);
		Assert.Equal(2, Play.Info.m_UsedReactions.length);	// one entry for the reaction, its count updated

		// 10 below MaxPoints. The 20 RP reward is capped, so the popup shows only the 10 actually
		// added.
		Resume(info => info.m_iPoints = ZGGame.MaxPoints - 10);
		screen = Play.Do("tap m_ListMenu 2", "tap m_ListFood 0", "wait 4");
		Assert.Equal(ZGGame.MaxPoints, Play.Info.m_iPoints);
		Assert.Contains("Research Points: 10", screen);
		Assert.Contains("Max RP Reached", screen);
		// Once at the cap, a further reaction adds nothing.
		Play.Do("tap m_ListFood 1", "wait 4");
		Assert.Equal(ZGGame.MaxPoints, Play.Info.m_iPoints);
	}

	[Fact]
	public void MissingArmOrJawVetoesTheReaction()
	{
		// With no right arm, the apple is refused.
		Resume(info => info.m_RightArmDamageInfo.m_iHealth = 0);
		int actions = Play.Info.m_iTotalActions;
		Play.Do("tap m_ListMenu 2", "tap m_ListFood 0");
		Assert.Same(Play.Game.m_AssetsDB.m_MissingArmVoice, Play.Get<Transform>("m_VoicePrefab"));
		Assert.False(Play.Info.HasSeenReaction("Apple_Neutral"));
		// The veto comes before the action is counted.
		Assert.Equal(actions, Play.Info.m_iTotalActions);
		Play.Do("tap m_ListFood 2");	// a kebab needs no right arm
		Assert.True(Play.Info.HasSeenReaction("Kebab_Neutral"));

		// With no jaw, the kebab is refused as well, and the section stays on Food.
		Resume(info => info.m_JawDamageInfo.m_iHealth = 0);
		Play.Do("tap m_ListMenu 2", "tap m_ListFood 2");
		Assert.Same(Play.Game.m_AssetsDB.m_MissingJawVoice, Play.Get<Transform>("m_VoicePrefab"));
		Assert.False(Play.Info.HasSeenReaction("Kebab_Neutral"));
		Assert.Equal(ZGGame.Section_Food, Play.Get<int>("m_iSection"));
	}

	[Fact]
	public void DamageAndTheDeadAndIncapacitatedRules()
	{
		// A fresh part starts at 100, so 30 leaves 70. Damage returns true only on the hit that
		// brings health to 0: 80 on 70 stops at 0. A part already at 0 returns false and stays at
		// 0.
		ZGDamageInfo d = new ZGDamageInfo();
		Assert.False(d.Damage(30)); Assert.Equal(70, d.m_iHealth);
		Assert.True(d.Damage(80)); Assert.Equal(0, d.m_iHealth);
		Assert.False(d.Damage(10)); Assert.Equal(0, d.m_iHealth);

		Lab();
		ZGPlayerInfo info = Play.Info;
		// Each head state on its own kills.
		Action<ZGDamageInfo>[] deadly = { h => h.m_iHealth = 0, h => h.m_iBullets = 1, h => h.m_iRifleShots = 1, h => h.m_iMGBursts = 1,
			h => h.m_iArrows = 1, h => h.m_bDrilled = true, h => h.m_bRippedOff = true };
		foreach (Action<ZGDamageInfo> hit in deadly)
		{
			// Resetting before each hit makes only one state apply at a time.
			info.ResetZombie();
			hit(info.m_HeadDamageInfo);
			Assert.True(Play.Game.IsZombieDead());
		}
		info.ResetZombie();
		// Nails, slashes, a lost jaw and torso bullets still leave the specimen alive.
		info.m_HeadDamageInfo.m_iNails = 3; info.m_HeadDamageInfo.m_iSlashes = 2; info.m_JawDamageInfo.m_iHealth = 0; info.m_TorsoDamageInfo.m_iBullets = 4;
		Assert.False(Play.Game.IsZombieDead());
		// One leg at 0 does not incapacitate; both do.
		info.m_LeftLegDamageInfo.m_iHealth = 0;
		Assert.False(Play.Game.IsZombieIncapacitated());
		info.m_RightLegDamageInfo.m_iHealth = 0;
		Assert.True(Play.Game.IsZombieIncapacitated());
	}
}
