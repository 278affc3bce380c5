// Item details and research, the research menu, research progress, cancel and review.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks research from start to review: the item details a hold shows, the research menu and its
/// costs, the research-cost modifier, refunds on cancel, refusal when points are short, the
/// progress rate, the cap at 100%, and what each kind of review unlocks. ResumeAt builds a saved
/// game as if story levels 0 up to iLevel − 1 had been played. For each of those levels it replays
/// the item and technique unlocks from ZGGame's tables, adds any extra technique levels, then
/// saves, reboots and resumes at the lab menu. ResearchAndReview sets the points, starts a research
/// with the given taps, waits until it completes and presses Review. IndexOf finds an item in a
/// list by its ZGItem data instead of a fixed index.
/// </summary>
public class ResearchTests
{
	// A saved game at the story level with the points, the items and techniques the earlier levels unlocked (level 0)
	// and the given (technique, level) pairs, resumed at the lab menu.
	static void ResumeAt(int iLevel, int iPoints, params int[] techniques)
	{
		Play.NewGameToLab();
		string prefs = PlayerPrefs.path;
		for (int l = 0; l < iLevel; ++l)
		{
			// A level's entry may be null. The loop stops one short of the array's end, so the
			// last element is never unlocked as an item.
			UnityScript.Lang.Array items = ZGGame.ItemUnlockInfos[l] as UnityScript.Lang.Array;
			for (int i = 0; items != null && i < items.length - 1; ++i)
				Play.Game.TryUnlockItem((string)items[i], 0);
			// -1 means the level unlocks no technique.
			int iTechnique = Convert.ToInt32(ZGGame.TechniqueUnlockInfos[l]);
			if (iTechnique != -1) Play.Info.UnlockTechnique(iTechnique, 0);
		}
		// The extra arguments come in pairs of technique and level. For example,
		// (Technique_ResearchCost, 3) unlocks research cost at level 3.
		for (int i = 0; i < techniques.Length; i += 2)
			Play.Info.UnlockTechnique(techniques[i], techniques[i + 1]);
		Play.Info.m_iStoryLevel = iLevel;
		Play.Info.m_iPoints = iPoints;
		Play.Info.SavePlayerInfo();
		Play.Boot(prefs);
		Play.Do("press OnMenuResume");
	}

	// The index of the named item in a list of items.
	static int IndexOf(string szList, string szItem)
	{
		UIScrollList list = Play.Get<UIScrollList>(szList);
		for (int i = 0; i < list.Count; ++i)
			if ((((UIListItemContainer)list.ItemAt(i).GetComponent(typeof(UIListItemContainer))).Data as ZGItem).m_szName == szItem) return i;
		return -1;
	}

	// Starts a research from the research menu with the given taps, lets it complete and reviews it.
	static string ResearchAndReview(params string[] taps)
	{
		// 250 RP covers every research this file starts through this helper.
		Play.Info.m_iPoints = 250;
		Play.Do("tap m_ListMenu 4");
		Play.Do(taps);
		// After 10 s the research is still running. After 100 s more it is complete and can be
		// reviewed.
		Assert.Contains("OnCancelResearch", Play.Do("wait 10"));
		Assert.Contains("OnReviewResearch", Play.Do("wait 100"));
		return Play.Do("press OnReviewResearch");
	}

	[Fact]
	public void HoldingAnItemShowsItsDetailsTabsAndResearch()
	{
		ResumeAt(ZGGame.ItemResearchStoryLevel, 100);
		string s = Play.Do("tap m_ListMenu 2", "hold m_ListFood 0");
		Assert.Contains("m_NotepadItemDetailsItemName: Apple", s);
		Assert.Contains("m_NotepadItemDetailsItemDescription: Description /  / A bunch of red delicious apples", s);
		// Researching the apple costs 20 RP here.
		Assert.Contains("m_NotepadItemDetailsResearchCost: 20 RP", s);
		Assert.Contains("Mood: 50%", s);
		Assert.Contains("buttons: OnItemDetailsResearch OnItemDetailsBasic OnItemDetailsAdvanced", s);
		Assert.Contains("Not enough data. / I need to research this item.", Play.Do("press OnItemDetailsBasic"));
		Assert.Contains("Not enough data.", Play.Do("press OnItemDetailsAdvanced"));
		Assert.Contains("m_NotepadItemDetailsItemDescription: Description /  / A bunch of red delicious apples", Play.Do("press OnItemDetailsInfo"));
		Assert.Contains("m_ListFood: [0] Apple", Play.Do("press OnItemDetailsBack"));

		Play.Do("hold m_ListFood 0");
		s = Play.Do("press OnItemDetailsResearch");
		Assert.Contains("m_ResearchPanelName: Apple", s);
		// 100 − 20 = 80.
		Assert.Contains("m_Points: 80 RP", s);
		Assert.Equal("Apple", Play.Info.m_szResearchedItem);
		Assert.Equal(20, Play.Info.m_iResearchCost);

		// A location-based weapon has no research; below the item research level a hold shows nothing
		Assert.Contains("m_NotepadItemDetailsItemName: Pistol", Play.Do("press OnBackToMenu", "tap m_ListMenu 1", "hold m_ListWeapons 0"));
		s = Play.Do("press OnItemDetailsBasic");
		Assert.Contains("This location based item does not have mood related reactions", s);
		Assert.DoesNotContain("OnItemDetailsResearch", s);
		Play.Do("press OnItemDetailsBack");
		// Below the item research story level, a hold shows no details at all.
		Play.Info.m_iStoryLevel = ZGGame.ItemResearchStoryLevel - 1;
		Assert.DoesNotContain("m_NotepadItemDetailsItemName", Play.Do("hold m_ListWeapons 0"));
	}

	[Fact]
	public void TheResearchMenuStartsEachKindForItsCost()
	{
		ResumeAt(10, 250);
		string s = Play.Do("tap m_ListMenu 4");
		Assert.Contains("m_ListResearch: [0] Items (13) [1] Techniques (4) [2] Specimen / 100 RP [3] Alpha Tapes / 50 RP [4] Alpha Notes / 50 RP", s);
		s = Play.Do("tap m_ListResearch 0");
		Assert.Contains("m_ListResearchItems: [0] Baseballs 100 RP [1] Eggs 100 RP [2] Knife 50 RP", s);
		s = Play.Do("tap m_ListResearchItems 2");
		Assert.Contains("m_ResearchPanelName: Knife", s);
		// 250 − 50 for the Knife = 200. Cancelling refunds it back to 250.
		Assert.Contains("m_Points: 200 RP", s);
		Assert.Equal("Knife", Play.Info.m_szResearchedItem);
		Assert.Contains("m_Points: 250 RP", Play.Do("press OnCancelResearch"));

		s = Play.Do("tap m_ListResearch 1");
		Assert.Contains("m_ListResearchTechniques: [0] Workflow / Optimization 250 RP Level 1 [1] Lab / Organization 100 RP Level 0", s);
		s = Play.Do("tap m_ListResearchTechniques 1");
		Assert.Contains("m_ResearchPanelName: Lab / Organization", s);
		// 250 − 100 = 150.
		Assert.Contains("m_Points: 150 RP", s);
		Assert.Equal(ZGGame.Technique_ResearchCost, Play.Info.m_iResearchedTechnique);
		Play.Do("press OnCancelResearch");

		// Each triplet is a research-list index, the panel name it opens, and the points left:
		// Specimen 100 leaves 150, and a tape or a note at 50 leaves 200.
		string[] kinds = { "2", "Specimen", "150", "3", "Alpha Tape", "200", "4", "Alpha Note", "200" };
		for (int i = 0; i < kinds.Length; i += 3)
		{
			s = Play.Do("tap m_ListResearch " + kinds[i]);
			Assert.Contains("m_ResearchPanelName: " + kinds[i + 1], s);
			Assert.Contains("m_Points: " + kinds[i + 2] + " RP", s);
			Assert.Contains("m_Points: 250 RP", Play.Do("press OnCancelResearch"));
		}
	}

	[Fact]
	public void ResearchProgressesAndItsReviewGivesTheNextLevel()
	{
		// An item researched to its next level
		ResumeAt(8, 250);
		Play.Do("tap m_ListMenu 2", "hold m_ListFood 0");
		string s = Play.Do("press OnItemDetailsResearch");
		// 250 − 20 = 230.
		Assert.Contains("m_Points: 230 RP", s);
		s = Play.Do("wait 40");
		int iPercent = Mathf.FloorToInt(Play.Info.m_fResearchPercentage * 100);
		// After 40 s of 110, the research is roughly half done. The panel shows the floor of the
		// fraction times 100.
		Assert.InRange(iPercent, 40, 60);
		Assert.Contains("m_ResearchPanelPercentage: " + iPercent + "%", s);
		Assert.Contains("OnCancelResearch", s);
		s = Play.Do("wait 60");
		Assert.Contains("m_ResearchPanelPercentage: 100%", s);
		Assert.Contains("OnReviewResearch", s);
		Assert.DoesNotContain("OnCancelResearch", s);
		s = Play.Do("press OnReviewResearch");
		// The review raises the apple from level 1 to 2, and its next research costs 50.
		Assert.Equal(2, Play.Info.GetItemLevel("Apple"));
		Assert.Contains("m_NotepadItemDetailsItemName: Apple", s);
		Assert.Contains("Agressive: / Mood: 45% or less", s);
		Assert.Contains("m_NotepadItemDetailsResearchCost: 50 RP", s);
		Assert.Equal("", Play.Info.m_szResearchName);

		// A technique researched to its next level
		Play.Do("press OnItemDetailsBack", "tap m_ListMenu 4", "tap m_ListResearch 1");
		s = Play.Do("tap m_ListResearchTechniques 1");
		Assert.Contains("m_ResearchPanelName: Lab / Organization", s);
		// 230 − 100 = 130.
		Assert.Contains("m_Points: 130 RP", s);
		Assert.Contains("m_ResearchPanelPercentage: 100%", Play.Do("wait 110"));
		s = Play.Do("press OnReviewResearch");
		// The technique was at level 0, so this review raises it to 1.
		Assert.Equal(1, Convert.ToInt32(Play.Info.m_Techniques[ZGGame.Technique_ResearchCost]));
		Assert.Contains("m_NotepadNotepadNoteTitle: Lab Organization", s);
		Assert.Contains("All research costs now have a 10% Reduction", s);
		Assert.Contains("m_ListMenu", Play.Do("press OnNoteBackButton"));
	}

	[Fact]
	public void CostsTakeTheTechniqueModifierAndShortfallsAreRefused()
	{
		ResumeAt(10, 300, ZGGame.Technique_ResearchCost, 3);	// costs x0.7
		string s = Play.Do("tap m_ListMenu 4");
		// 100 × 0.7 = 70 and 50 × 0.7 = 35.
		Assert.Contains("[2] Specimen / 70 RP [3] Alpha Tapes / 35 RP [4] Alpha Notes / 35 RP", s);
		Assert.Contains("[0] Baseballs 70 RP [1] Eggs 70 RP [2] Knife 35 RP", Play.Do("tap m_ListResearch 0"));
		// 300 − 35 = 265.
		Assert.Contains("m_Points: 265 RP", Play.Do("tap m_ListResearchItems 2"));
		// Cancel refunds what was charged
		Assert.Contains("m_Points: [#FF8888]300 RP", Play.Do("press OnCancelResearch"));
		Assert.Equal("", Play.Info.m_szResearchName);
		// The apple's 20 × 0.7 = 14.
		Assert.Contains("m_NotepadItemDetailsResearchCost: 14 RP", Play.Do("press OnBackToMenu", "tap m_ListMenu 2", "hold m_ListFood 0"));
		// 300 − 14 = 286. The cancel below refunds it to 300.
		Assert.Contains("m_Points: 286 RP", Play.Do("press OnItemDetailsResearch"));
		Assert.Contains("m_ListResearch: [0] Items", Play.Do("press OnCancelResearch"));
		Assert.Equal(300, Play.Info.m_iPoints);

		// Short of points: nothing starts, the not-enough-points voice plays
		Play.Info.m_iPoints = 20;
		// The specimen research costs 70, which 20 RP do not cover.
		Play.Do("tap m_ListResearch 2");
		Assert.Equal(20, Play.Info.m_iPoints);
		Assert.Equal("", Play.Info.m_szResearchName);
		Assert.Same(Play.Game.m_AssetsDB.m_AllNotEnoughPointsVoices, Play.Get<Transform>("m_VoicePrefab"));
	}

	[Fact]
	public void ResearchAdvancesAtTheRateItsTechniqueGives()
	{
		ResumeAt(8, 250);
		Play.Do("tap m_ListMenu 4", "tap m_ListResearch 2");
		// The rate is the change in research fraction divided by the game time that passed.
		float fPercent = Play.Info.m_fResearchPercentage, fTime = Time.time;
		Play.Do("wait 20");
		Assert.Equal(ZGGame.ResearchRate, (Play.Info.m_fResearchPercentage - fPercent) / (Time.time - fTime), 4);
		// Research-rate level 2 makes progress 1.5 times as fast.
		Play.Info.UnlockTechnique(ZGGame.Technique_ResearchRate, 2);
		fPercent = Play.Info.m_fResearchPercentage; fTime = Time.time;
		Play.Do("wait 20");
		Assert.Equal(ZGGame.ResearchRate * 1.5f, (Play.Info.m_fResearchPercentage - fPercent) / (Time.time - fTime), 4);
		Assert.Contains("m_ResearchPanelPercentage: " + Mathf.FloorToInt(Play.Info.m_fResearchPercentage * 100) + "%", Host.Screen());
		// It stops at 100%
		Play.Do("wait 100");
		// Progress stops at exactly 1, not beyond.
		Assert.Equal(1f, Play.Info.m_fResearchPercentage);
	}

	[Fact]
	public void EachReviewUnlocksItsKind()
	{
		ResumeAt(21, 250);
		// A new item (the Taser also gives its object)
		Play.Do("tap m_ListMenu 4", "tap m_ListResearch 0");
		// The Taser's position is looked up instead of fixed.
		int iTaser = IndexOf("m_ListResearchItems", "Taser");
		// Backs out to the lab menu, since ResearchAndReview starts with the research menu entry.
		Play.Do("press OnBackToResearch", "press OnBackToMenu");
		string s = ResearchAndReview("tap m_ListResearch 0", "tap m_ListResearchItems " + iTaser);
		Assert.Equal(1, Play.Info.GetItemLevel("Taser"));
		// Reviewing the Taser also unlocks TaserObject at level 1.
		Assert.Equal(1, Play.Info.GetItemLevel("TaserObject"));
		Assert.Contains("m_NotepadItemDetailsItemName: Taser", s);
		Play.Do("press OnItemDetailsBack");

		// The specimen data level, twice: a fully researched specimen counts for its achievement
		s = ResearchAndReview("tap m_ListResearch 2");
		Assert.Equal(1, Play.Info.m_iSpecimenResearchLevel);
		Assert.Contains("m_NotepadSpecimenDetails:", s);
		Assert.Contains("Preferred items: Unknown", s);
		Play.Do("press OnSpecimenDataBack");
		s = ResearchAndReview("tap m_ListResearch 2");
		Assert.Equal(2, Play.Info.m_iSpecimenResearchLevel);
		Assert.Contains("Preferred Items: ", s);
		Play.Do("press OnSpecimenDataBack");
		// Two specimen reviews bring the specimen level to 2. That counts one fully researched
		// specimen and completes its first achievement.
		Assert.Equal(1, Play.Info.m_iFullResearchSpecimens);
		Assert.True(Convert.ToBoolean(Play.Info.m_completedAchievements[ZGAchievement.FullResearchSpecimens1]));

		// An alpha tape in the recorder
		ResearchAndReview("tap m_ListResearch 3");
		Assert.Equal(1, Play.Info.m_iTotalTapes);
		Assert.Equal(1, Play.Info.m_iTapes);
		// The first tape in the unlock order is loaded into the recorder. Its title sits at index
		// iTape × 3, since each tape takes three entries.
		int iTape = Convert.ToInt32(ZGGame.AlphaTapeUnlockOrder[0]);
		Assert.Equal(ZGGame.AlphaTapesInfos[iTape * 3], Play.Get<string>("m_szRecorderTitle"));
		Assert.Equal(ZGGame.RecorderMode_Play, Play.Get<int>("m_iRecorderMode"));

		// An alpha note on the notepad
		s = ResearchAndReview("tap m_ListResearch 4");
		Assert.Equal(1, Play.Info.m_iTotalNotes);
		// The note text is compared with its line breaks shown as " / ", the way the screen
		// renders them.
		Assert.Contains(": " + ((string)ZGGame.AlphaNotesInfos[2]).Replace("\n", " / "), s);
		Assert.Equal("", Play.Info.m_szResearchName);
		Assert.Null(Player.lastException);
	}
}
