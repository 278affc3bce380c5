// The objectives, the data pages, the options and the subtitles, played from a saved game.
using System;
using UnityEngine;
using Xunit;

public class DataPagesTests
{
	// A saved game at a story level with specimen 5 (a woman), booted again and resumed to the lab menu.
	static string ResumeAt(int level, Action<ZGPlayerInfo> setup = null)
	{
		// Each call starts from a Boot() with no argument, not from the game in progress. The
		// returned string is given to the second Boot, and it is also returned so a test can boot
		// the same saved data again.
		string prefs = Play.Boot();
		Play.Info.m_iZombie = 5;
		Play.Info.m_iStoryLevel = level;
		if (setup != null) setup(Play.Info);
		Play.Info.SavePlayerInfo();
		Play.Boot(prefs);
		// Resuming must land on the lab menu, since every later tap on m_ListMenu assumes that
		// screen.
		Assert.Contains("m_ListMenu:", Play.Do("press OnMenuResume"));
		return prefs;
	}

	[Fact]
	public void ObjectivesPageShowsTheLevelGoalsOrTheConclusion()
	{
		// At level 8 the objectives page shows the counts set here, 3 actions and 1 tape next to
		// their targets, and it has no notes objective.
		ResumeAt(8, pi => { pi.m_iActions = 3; pi.m_iTapes = 1; });
		string page = Play.Do("tap m_ListMenu 0");
		Assert.Contains("Use items on the specimen / 3/15 /  / Discover enough reactions / 0/27 /  / Find research tapes from / the Alpha Team / 1/1", page);
		Assert.DoesNotContain("Find notes", page);
		Assert.Contains("m_ListMenu:", Play.Do("press OnBackToMenu"));

		// Past the last story level: the conclusion
		ResumeAt(ZGGame.NbStoryLevels);
		// ResumeAt boots anew, so the level-8 counts set above play no part here.
		page = Play.Do("tap m_ListMenu 0");
		Assert.Contains("No more objective / Research terminated /  / Conclusion / I was not able", page);
		Assert.DoesNotContain("Use items", page);
	}

	[Fact]
	public void DataPagesShowTheirTexts()
	{
		ResumeAt(8, pi =>
		{
			pi.m_fMood = 42.5f; pi.m_fHumanity = 12.25f; pi.m_fHunger = 60f;
			pi.m_iSpecimenResearchLevel = 1; pi.m_iZombieBackground = 0;
			pi.m_iTotalTapes = 3; pi.m_iTotalNotes = 3;
			pi.m_iTotalActions = 1000; pi.m_iBulletsShot = 17; pi.m_fPoundsOfFoodFed = 12.34f;
			pi.m_completedAchievements[0] = true;
		});
		// At level 8 the data list is entry 5 of the lab menu and has all seven pages. At level 3
		// it is entry 4 with four pages, as the next test shows.
		Assert.Contains("m_ListData: [0] Specimen [1] Logs [2] Tapes [3] Notes [4] Achievements [5] Stats [6] Credits",
			Play.Do("tap m_ListMenu 5"));

		// Specimen: stats, and the background known at research level 1, told for a woman
		string page = Play.Do("tap m_ListData 0");
		// Mood and humanity are printed with the digits set above, and hunger (60f) without a
		// decimal part.
		Assert.Contains("m_NotepadSpecimenMood: 42.5%", page);
		Assert.Contains("m_NotepadSpecimenHumanity: 12.25%", page);
		Assert.Contains("m_NotepadSpecimenHunger: 60%", page);
		Assert.Contains("By the apron, she worked in the complex's kitchen. /  / Appropriate Items: Chunk of Meat, Fork, Knife, Eggs, Carrot /  / Preferred items: Unknown", page);
		Assert.Contains("m_ListData:", Play.Do("press OnSpecimenDataBack"));

		// Logs up to the current level, tapes in the order they were found
		page = Play.Do("tap m_ListData 1");
		// Level 8 lists logs 00 to 07, eight entries, so log 08 is absent.
		Assert.Contains("[0] Log 00 - Arrival", page);
		Assert.Contains("[7] Log 07 - Rationing", page);
		Assert.DoesNotContain("Log 08", page);
		Play.Do("press OnBackToData");
		// Entry 1 is tape 03, not tape 02, so the TapNow below checks that the recorder opens the
		// tape at the tapped position.
		Assert.Contains("m_ListDataTapes: [0] Alpha Tape 01 - Setup [1] Alpha Tape 03 - Mood Scale [2] Alpha Tape 02 - Stimuli",
			Play.Do("tap m_ListData 2"));
		page = Play.TapNow("m_ListDataTapes", 1);
		Assert.Contains("m_RecorderTapeText: Alpha Tape 03 - Mood Scale", page);
		Assert.Contains("m_RecorderTapeMode: Play", page);
		Assert.Contains("m_ListDataTapes:", Play.Do("press OnRecorderBack"));
		Play.Do("press OnBackToData");

		// Notes, each on its own sheet
		Play.Do("tap m_ListData 3");
		Assert.Contains("m_NotepadDocumentSheetNoteTitle: Specimen Intake Form", Play.Do("tap m_ListDataNotes 0"));
		Play.Do("press OnNoteBackButton");
		Assert.Contains("m_NotepadAlphaNotepadNoteNote: Below 20: aggressive.", Play.Do("tap m_ListDataNotes 1"));
		Play.Do("press OnNoteBackButton");
		page = Play.Do("tap m_ListDataNotes 2");
		Assert.Contains("m_NotepadScribbleSheetNoteTitle: Shopping List", page);
		// The third note is a scribble sheet, and the alpha notepad used by the second note must
		// not stay on screen with it.
		Assert.DoesNotContain("m_NotepadAlphaNotepad", page);
		Assert.Contains("m_ListDataNotes:", Play.Do("press OnNoteBackButton"));
		Play.Do("press OnBackToData");

		// Achievements: eight a page, six pages, the completed one ticked
		page = Play.Do("tap m_ListData 4");
		Assert.Contains("m_AchievementSlots[0]/Description: Do a total of 50 actions.", page);
		Assert.Contains("buttons: OnAchievementsNext OnBackToData", page);
		// With achievement 0 completed, its slot's checkbox is in state 0, and the next,
		// uncompleted slot's checkbox is in state 1.
		Assert.Equal(0, Play.Game.GetStateToggleButton(Play.Game.m_AchievementSlots[0], "Checkbox").StateNum);
		Assert.Equal(1, Play.Game.GetStateToggleButton(Play.Game.m_AchievementSlots[1], "Checkbox").StateNum);
		// Five Next presses go from page 1 to page 6, the last page, where slot 7 holds the last
		// achievement and Next is no longer offered. Four Previous presses then return to page 2.
		for (int i = 0; i < 5; ++i) page = Play.Do("press OnAchievementsNext");
		Assert.Contains("m_AchievementSlots[7]/Description: Find all the ways to rip the specimen's jaw off.", page);
		Assert.DoesNotContain("OnAchievementsNext", page);
		Assert.Contains("Description: Discover 40 neutral reactions.", Play.Do("press OnAchievementsPrevious", "press OnAchievementsPrevious", "press OnAchievementsPrevious", "press OnAchievementsPrevious"));
		Play.Do("press OnBackToData");

		// Stats and completion: (392 actions + 3 tapes + 3 notes + 1 achievement) of (392 + 258 reactions + 12 + 12 + 47)
		page = Play.Do("tap m_ListData 5");
		// The actions stat shows the raw 1000, while completion counts at most 392 actions: 399 of
		// 721 is about 0.5534, shown as 55.3%.
		Assert.Contains("m_NotepadStatsActions: 1000", page);
		Assert.Contains("m_NotepadStatsBulletsShot: 17", page);
		Assert.Contains("m_NotepadStatsPoundsOfFoodFed: 12.3", page);
		Assert.Contains("m_NotepadStatsCompletion: 55.3%", page);
		Assert.DoesNotContain("m_AchievementSlots", page);
		Play.Do("press OnBackToData");

		Assert.Contains("m_NotepadCreditsLeft: Programming / Artwork / Music", Play.Do("tap m_ListData 6"));
		Assert.Contains("m_ListMenu:", Play.Do("press OnBackToData", "press OnBackToMenu"));
	}

	[Fact]
	public void DataListFollowsTheStoryLevel()
	{
		// Level 3: logs, achievements, stats and credits only; levels 22 and 24 are dialogs, not logs
		ResumeAt(3);
		// The trailing newline makes the assert fail if any entry follows Credits.
		Assert.Contains("m_ListData: [0] Logs [1] Achievements [2] Stats [3] Credits\n",
			Play.Do("tap m_ListMenu 4"));
		ResumeAt(25);
		Play.Do("tap m_ListMenu 5");
		string page = Play.Do("tap m_ListData 1");
		// Entries keep counting past the skipped log 22, so entry 22 is Log 23.
		Assert.Contains("[21] Log 21 - Ultimatum [22] Log 23 - Last Chance", page);
		Assert.DoesNotContain("Demonstration", page);
		Assert.DoesNotContain("Wood's Verdict", page);

		// No tape found yet: an error voice, and the data list stays
		Play.Do("press OnBackToData");
		page = Play.Do("tap m_ListData 2");
		Assert.Contains("m_ListData:", page);
		Assert.DoesNotContain("m_ListDataTapes:", page);
	}

	[Fact]
	public void OptionsShowTheirStateTakeEffectAndAreSaved()
	{
		// The returned string is booted again below, and this test never calls SavePlayerInfo, so
		// the checkbox presses alone must store the options.
		string prefs = ResumeAt(8);
		Assert.Contains("OnMusicCB[x] OnSoundCB[x] OnVoiceCB[x] OnSubtitlesCB[x]", Play.Do("tap m_ListMenu 6"));
		Assert.Contains("OnMusicCB[ ] OnSoundCB[ ] OnVoiceCB[ ] OnSubtitlesCB[ ]",
			Play.Do("press OnMusicCB", "press OnSoundCB", "press OnVoiceCB", "press OnSubtitlesCB"));
		// Turning each option off sets its source's volume to 0 at once, without leaving the page.
		Assert.Equal(0f, Play.Get<AudioSource>("m_MusicSoundSource").volume);
		Assert.Equal(0f, Play.Get<AudioSource>("m_SFXSoundSource").volume);
		Assert.Equal(0f, Play.Get<AudioSource>("m_VoicesSoundSource").volume);

		// Saved: the next start applies them and the page shows them
		Play.Boot(prefs);
		Assert.False(Play.Info.m_bMusic || Play.Info.m_bSound || Play.Info.m_bVoice || Play.Info.m_bSubtitles);
		Assert.Equal(0f, Play.Get<AudioSource>("m_MusicSoundSource").volume);
		Play.Do("press OnMenuResume");
		// After the reboot the page shows the saved off state, and turning music back on restores
		// volume 1.
		Assert.Contains("OnMusicCB[ ] OnSoundCB[ ] OnVoiceCB[ ]", Play.Do("tap m_ListMenu 6"));
		Assert.Contains("OnMusicCB[x]", Play.Do("press OnMusicCB"));
		Assert.Equal(1f, Play.Get<AudioSource>("m_MusicSoundSource").volume);
		Assert.Contains("m_ListMenu:", Play.Do("press OnBackToMenu"));
	}

	[Fact]
	public void SubtitlesFollowTheVoice()
	{
		ResumeAt(8);
		Play.Do("tap m_ListMenu 5", "tap m_ListData 1");
		UIScrollList lines = Play.Get<UIScrollList>("m_SubtitlesList");
		Assert.Contains("m_RecorderTapeText: Log 02 - First Results", Play.TapNow("m_ListDataLogs", 2));

		// The log's text, one item a display line, scrolled with the voice's time (a blank voice lasts 30 s)
		string text = ZGGame.ResearchLogInfos[5].ToString();
		// Each list item holds one display line, so joining the item texts with single spaces must
		// give back the whole log text.
		string[] shown = new string[lines.Count];
		for (int i = 0; i < lines.Count; ++i) shown[i] = Play.Game.GetSpriteText(lines.ItemAt(i), "Text").Text;
		Assert.True(lines.Count > 3 && lines.gameObject.active);
		Assert.Equal(text, string.Join(" ", shown));
		Assert.Equal(0f, lines.ScrollPosition);
		// At 13.75 s into the voice the scroll must be near half way, and at 24.75 s it must have
		// reached the end. After a further 5 s the list is emptied and hidden, while the log list
		// is still shown.
		Player.RunFor(13.75f);
		Assert.InRange(lines.ScrollPosition, 0.45f, 0.55f);
		Player.RunFor(11);
		Assert.Equal(1f, lines.ScrollPosition);
		Play.Do("wait 5");
		Assert.Equal(0, lines.Count);
		Assert.False(lines.gameObject.active);
		Assert.Contains("m_ListDataLogs:", Host.Screen());

		// With the subtitles option off, none show
		Play.Do("press OnBackToData", "press OnBackToMenu", "tap m_ListMenu 6", "press OnSubtitlesCB", "press OnBackToMenu");
		Play.Do("tap m_ListMenu 5", "tap m_ListData 1");
		Play.TapNow("m_ListDataLogs", 2);
		// The voice still plays, so only the subtitle list and its bar stay hidden.
		Assert.True(Play.Get<AudioSource>("m_VoicesSoundSource").isPlaying);
		Assert.False(lines.gameObject.active);
		Assert.False(Play.Game.m_SubtitlesBar.active);
	}
}
