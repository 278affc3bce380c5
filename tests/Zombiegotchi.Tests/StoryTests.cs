// Story progression: logs, notes and unlocks, and the level 22 and 24 story dialogs.
using UnityEngine;
using Xunit;

public class StoryTests
{
	// A saved game at the story level with the given goal counters and seen reactions, resumed at the menu.
	static string Resume(int level, int actions, int tapes, int notes, int seen)
	{
		// Boot returns the prefs that the reboot at the end loads, so the test starts from the
		// saved game and not from live state.
		string prefs = Play.Boot();
		// A new game must get past the first specimen choice and its note before there is a game
		// to save and edit.
		Play.Do("press OnMenuNewGame", "press OnGoToStorageRoom", "press OnAcceptZombie", "press OnNoteBackButton");
		Play.Info.m_iStoryLevel = level;
		Play.Info.m_iActions = actions;
		Play.Info.m_iTapes = tapes;
		Play.Info.m_iNotes = notes;
		// Each call uses a new name, so each adds one seen reaction.
		for (int i = 0; i < seen; ++i) Play.Info.SeeReaction("Test_" + i);
		Play.Info.SavePlayerInfo();
		Play.Boot(prefs);
		return prefs;
	}

	static string Feed()
	{
		return Play.Do("tap m_ListFood 0", "wait 2");
	}

	[Fact]
	public void GoalsMetLeadThroughLogAndNoteToUnlocksAndTheNextLevel()
	{
		// Eleven actions against a goal of twelve; tapes, notes and reactions are already met.
		string prefs = Resume(7, 11, 1, 1, 22);
		string screen = Play.Do("press OnMenuResume");
		Assert.Equal(7, Play.Info.m_iStoryLevel);	// one action short: no log yet
		Assert.Contains("m_ListMenu", screen);

		// The twelfth action meets the goals: the level's log plays in the recorder, then its tutorial note
		screen = Play.Do("tap m_ListMenu 2", "tap m_ListFood 0");
		Assert.Equal("Log 07 - Rationing", Play.Game.m_RecorderTapeText.Text);
		Assert.Contains("Supplies", screen);
		Assert.Equal(7, Play.Info.m_iStoryLevel);

		// Closing the note unlocks the level's items and shows them, the level goes up, the counters reset
		screen = Play.Do("press OnNoteBackButton");
		Assert.Contains("New Research Options", screen);
		Assert.Contains("Banana, Bone, Baseballs", screen);
		Assert.Equal(0, Play.Info.GetItemLevel("Bone"));
		Assert.Equal(8, Play.Info.m_iStoryLevel);
		Assert.Equal(0, Play.Info.m_iActions + Play.Info.m_iTapes + Play.Info.m_iNotes);

		// Back at the menu, the objectives are the new level's
		screen = Play.Do("press OnNoteBackButton", "tap m_ListMenu 0");
		Assert.Contains("Use items on the specimen / 0/15", screen);
		// The 22 reactions seen before plus the one from the feed give 23.
		Assert.Contains("Discover enough reactions / 23/27", screen);
		Assert.Contains("the Alpha Team / 0/1", screen);
		Assert.DoesNotContain("Find notes", screen);

		Play.Boot(prefs);
		Assert.Equal(8, Play.Info.m_iStoryLevel);
	}

	[Fact]
	public void LevelsWithoutNoteOrUnlocksSkipThem()
	{
		// Level 6 has no story note: its log leads straight to the items and technique it unlocks
		Resume(6, 12, 1, 1, 18);
		string screen = Play.Do("press OnMenuResume");
		Assert.Contains("Knife, Rat (Alive), Rat (Dead), Toy Plane", screen);
		Assert.Contains("Lab Organization", screen);
		Assert.Equal(0, System.Convert.ToInt32(Play.Info.m_Techniques[ZGGame.Technique_ResearchCost]));
		Assert.Equal(7, Play.Info.m_iStoryLevel);

		// Level 2 unlocks nothing: its note closes back to the menu
		Resume(2, 5, 0, 0, 3);
		screen = Play.Do("press OnMenuResume");
		Assert.Contains("Data Archive", screen);
		screen = Play.Do("press OnNoteBackButton");
		Assert.Equal(3, Play.Info.m_iStoryLevel);
		Assert.DoesNotContain("New Research Options", screen);
		Assert.Contains("m_ListMenu", screen);
	}

	[Fact]
	public void Level22ShowsResultsThenTheNextLevel()
	{
		string prefs = Resume(22, 10, 0, 0, 99);
		string screen = Play.Do("press OnMenuResume");
		Assert.True(Play.Info.m_bShowingResults);
		Assert.Contains("Reactions Shown: 0/10", screen);

		// No weapons during the demonstration
		Play.Do("tap m_ListMenu 1");
		// The section stays at the menu because weapons are refused.
		Assert.Equal(ZGGame.Section_Menu, Play.Get<int>("m_iSection"));

		Play.Do("tap m_ListMenu 2");
		// Each feed adds one reaction shown: 1, 2, then 3.
		for (int i = 1; i < 4; ++i) Assert.Contains("Reactions Shown: " + i + "/10", Feed());

		// A resumed demonstration goes on where it was
		Play.Boot(prefs);
		Assert.Contains("Reactions Shown: 3/10", Play.Do("press OnMenuResume"));
		Play.Do("tap m_ListMenu 2");
		// Feeds four to nine leave the count at 9/10, one short of the end.
		for (int i = 4; i < 10; ++i) Feed();
		Assert.Equal(22, Play.Info.m_iStoryLevel);

		// The tenth reaction ends it: Wood's verdict, then the next level
		screen = Feed();
		Assert.False(Play.Info.m_bShowingResults);
		Assert.DoesNotContain("Reactions Shown", screen);
		Assert.Equal(23, Play.Info.m_iStoryLevel);
		Assert.Contains("m_ListMenu", screen);
	}

	[Fact]
	public void Level24WoodsShotAndKillSequenceLeadToANewSpecimen()
	{
		Resume(24, 15, 0, 0, 109);
		// The listeners record the animation events each animator sends, in order.
		Listener wood = new GameObject("wood").AddComponent(typeof(Listener)) as Listener;
		Listener kill = new GameObject("kill").AddComponent(typeof(Listener)) as Listener;
		Listener zombie = new GameObject("zombie").AddComponent(typeof(Listener)) as Listener;
		Play.Game.m_WoodArm.AddEventListener(DTFlashAnimator.Event_AnimEvent, wood);
		Play.Game.m_KillSequence.AddEventListener(DTFlashAnimator.Event_AnimEvent, kill);
		Play.Game.m_Zombie.AddEventListener(DTFlashAnimator.Event_AnimEvent, zombie);

		// Wood aims, shoots the specimen (wood_kill) and pulls his arm back; the kill sequence follows
		string screen = Play.Do("press OnMenuResume");
		Assert.Equal(new[] { "WoodArmEnded" }, wood.events);
		Assert.Equal("wood_kill", Play.Game.m_Zombie.GetCurrentAnim());
		Assert.Contains("DeathAnimEnded", zombie.events);
		Assert.Equal(1, Play.Info.m_HeadDamageInfo.m_iBullets);
		// Three pistol sounds come before the fade.
		Assert.Equal(new[] { "PlayPistolSound", "PlayPistolSound", "PlayPistolSound", "KillSequenceFading", "KillSequenceEnded" }, kill.events);
		Assert.False(Play.Game.m_KillSequence.gameObject.active);

		// After the post-kill voice the level goes up and a new specimen is to be chosen
		Assert.Equal(25, Play.Info.m_iStoryLevel);
		Assert.Contains("OnGoToStorageRoom", screen);
		// Accepting the new specimen clears the bullet and raises the level once more.
		screen = Play.Do("press OnGoToStorageRoom", "press OnAcceptZombie");
		Assert.Equal(0, Play.Info.m_HeadDamageInfo.m_iBullets);
		Assert.Contains("Human Meat", screen);
		Assert.Equal(26, Play.Info.m_iStoryLevel);
	}
}
