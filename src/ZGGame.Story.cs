/*
 * Runs the story and research flow of the game: timed coroutines hide the targets and put the
 * notepad and recorder away, methods fill and open note and item screens, and others advance
 * research and grant its rewards. Progress lives in m_PlayerInfo, which these methods change and
 * then store with SavePlayerInfo. Note screens are prepared by filling the note fields and then
 * calling SetSection. Story levels form a chain: HandleStoryTrigger starts a recorder or dialog
 * when the level's goals are met, putting the recorder or notepad away leads to
 * HandlePostRecorderStory or HandlePostNoteStory, and these end in GoToNextStoryLevel, which
 * grants unlocks, raises the level and clears the per-level counters.
 */
using UnityEngine;
using System.Collections;

public partial class ZGGame : DTMonoBehaviour
{
	// Hide Targets [Coroutine because wait 0.5s]
	virtual public IEnumerator OnTargetsOut()
	{
		// The targets stay visible for half a second before being hidden; as an IEnumerator this
		// only runs when started with StartCoroutine.
		yield return new WaitForSeconds(0.5f);
		m_HeadTarget.gameObject.SetActiveRecursively(false);
		m_TorsoTarget.gameObject.SetActiveRecursively(false);
		m_LeftArmTarget.gameObject.SetActiveRecursively(false);
		m_RightArmTarget.gameObject.SetActiveRecursively(false);
		m_LeftLegTarget.gameObject.SetActiveRecursively(false);
		m_RightLegTarget.gameObject.SetActiveRecursively(false);
		m_LegsTarget.gameObject.SetActiveRecursively(false);
		m_GroundTarget.gameObject.SetActiveRecursively(false);
	}
	// ActivateTarget
	virtual public void ActivateTarget(UIActionBtn button, bool bActivate)
	{
		// The button invokes on this game only while active; deactivating it also clears the
		// invoke target.
		button.scriptWithMethodToInvoke = (bActivate) ? this : null;
		button.gameObject.SetActiveRecursively(bActivate);
	}
	// DoesWeaponSupportTarget
	virtual public bool DoesWeaponSupportTarget(int iTarget)
	{
		// Disable target if the affected limb has no health left
		if (iTarget == Target_LeftArm && m_PlayerInfo.m_LeftArmDamageInfo.m_iHealth == 0)
			return false;
		if (iTarget == Target_RightArm && m_PlayerInfo.m_RightArmDamageInfo.m_iHealth == 0)
			return false;
		if (iTarget == Target_LeftLeg && m_PlayerInfo.m_LeftLegDamageInfo.m_iHealth == 0)
			return false;
		if (iTarget == Target_RightLeg && m_PlayerInfo.m_RightLegDamageInfo.m_iHealth == 0)
			return false;
		// The combined legs target is refused as soon as either leg has no health, not only when
		// both are gone.
		if (iTarget == Target_Legs && (m_PlayerInfo.m_LeftLegDamageInfo.m_iHealth == 0 || m_PlayerInfo.m_RightLegDamageInfo.m_iHealth == 0))
			return false;
		// Past the limb checks, a target is supported only if one of the active weapon's reactions
		// names it; a weapon with no reactions supports no target.
		foreach (ZGReaction reaction in m_ActiveWeapon.m_Reactions)
			if (reaction.m_iTarget == iTarget)
				return true;
		return false;
	}
	virtual public IEnumerator OnNotepadUp(float fDelay)
	{
		// Only waits; nothing happens after the delay.
		yield return new WaitForSeconds(fDelay);
	}
	virtual public IEnumerator OnNotepadDown(float fDelay)
	{
		yield return new WaitForSeconds(fDelay);
		// The notepad is hidden and dropped to NotePadHiddenPosY, keeping x and z, before
		// HandlePostNoteStory may advance the story.
		m_Notepad.SetActiveRecursively(false);
		Vector3 newPos = m_Notepad.transform.position;
		newPos.y = NotePadHiddenPosY;
		m_Notepad.transform.position = newPos;
		HandlePostNoteStory();	
	}
	virtual public void OnNotepadMove()
	{
		PlayPaperSound();
	}
	virtual public IEnumerator OnRecorderDown(float fDelay)
	{
		yield return new WaitForSeconds(fDelay);
		// Switching from one recorder to another keeps the recorder up and runs no post-recorder
		// story handling.
		if (m_iSection == Section_RecorderToRecorder)
			SetSection(Section_Recorder);
		else
		{
			// Otherwise the recorder is lowered and hidden first, then the story is checked for
			// its next step.
			Vector3 newPos = m_Recorder.transform.position;
			newPos.y = RecorderHiddenPosY;
			m_Recorder.transform.position = newPos;
			m_Recorder.SetActiveRecursively(false);
			HandlePostRecorderStory();
		}
	}
	virtual public IEnumerator OnRecorderUp(float fDelay)
	{
		yield return new WaitForSeconds(fDelay);
		// The tape starts only if another clip is loaded or the recorder clip is not playing, so a
		// second call during playback neither restarts it nor starts a second completion
		// coroutine.
		if (m_VoicesSoundSource.clip != m_RecorderSound || !m_VoicesSoundSource.isPlaying)
		{
			PlayVoice(m_RecorderSound);
			SetSubtitles(m_szRecorderSubtitles);
			// Started by name, so it can also be stopped by name with StopCoroutine.
			StartCoroutine("OnRecorderSoundCompleted");
			// Any mode other than Record or Play shows "---" with both lights off; at most one
			// light is ever lit.
			m_RecorderTapeMode.Text = (m_iRecorderMode == RecorderMode_Record) ?  "Record" : ((m_iRecorderMode == RecorderMode_Play) ? "Play" : "---");
			m_RecorderRecordLight.active = (m_iRecorderMode == RecorderMode_Record);
			m_RecorderPlayLight.active = (m_iRecorderMode == RecorderMode_Play);
			m_bRecorderIsUp = true;
		}
	}
	virtual public IEnumerator OnRecorderSoundCompleted()
	{
		// Waits the full clip length from when this coroutine starts, then clears the subtitles
		// and returns the recorder.
		yield return new WaitForSeconds(m_RecorderSound.length);
		SetSubtitles(string.Empty);
		OnRecorderBack();
	}
	virtual public void OnPreviousZombie()
	{
		PlaySFXSound(m_AssetsDB.m_ButtonSound);
		// SlideZombieSelection gets a direction of -1 here and +1 in OnNextZombie.
		SlideZombieSelection(-1);
	}
	virtual public void OnNextZombie()
	{
		PlaySFXSound(m_AssetsDB.m_ButtonSound);
		SlideZombieSelection(1);
	}
	virtual public void OnAcceptZombie()
	{
		// A random background index below ZombieBackgrounds.length is stored and saved before the
		// mode and section change.
		m_PlayerInfo.m_iZombieBackground = Maths.RandomInt(ZombieBackgrounds.length);
		SavePlayerInfo();
		SetMode(Mode_Play);
		PlayIdleAnimation();
		DoFlash();
		SetSection(Section_Menu);
		PlaySFXSound(m_AssetsDB.m_ChainLockSound);
	}
	virtual public void OnGoToStorageRoom()
	{
		PlaySFXSound(m_AssetsDB.m_ButtonSound);
		StopVoice();
		SetMode(Mode_SelectZombie);
		DoFlash();
	}
	virtual public void DisplayItemDetails(ZGItem item, int iNextSection, int iDetailsSection)
	{
		// The detail fields are filled before the section change.
		m_DetailedItem = item;
		m_iItemDetailsSection = iDetailsSection;
		m_iItemDetailsNextSection = iNextSection;
		SetSection(Section_ItemDetails);
	}
	virtual public void DisplayUnlockNote(string szTitle, string szMessage, int iNextSection)
	{
		m_szNoteTitle = szTitle;
		m_szNoteMessage = szMessage;
		m_iNoteType = NoteType_Note;
		m_iNoteNextSection = iNextSection;
		SetSection(Section_Note);
	}
	virtual public void DisplayStoryNote(int iNote, int iNextSection, bool bNewNote)
	{
		m_bShowingStoryNote = true;
		// NoteInfos holds three entries per note: title, message and type; note 2 reads indices 6,
		// 7 and 8. m_bShowingStoryNote lets HandlePostNoteStory advance the story when this note
		// is put away.
		m_szNoteTitle = NoteInfos[iNote * 3] as string;
		m_szNoteMessage = NoteInfos[iNote * 3 + 1] as string;
		m_iNoteType = System.Convert.ToInt32(NoteInfos[iNote * 3 + 2]);
		m_iNoteNextSection = iNextSection;
		m_bShowingNewNote = bNewNote;
		SetSection(Section_Note);
	}
	virtual public void DisplayAlphaNote(int iNote, int iNextSection)
	{
		// AlphaNotesInfos holds five entries per note and only entries 2 to 4 are read here; note
		// 1 reads indices 7, 8 and 9.
		m_szNoteTitle = AlphaNotesInfos[iNote * 5 + 2] as string;
		m_szNoteMessage = AlphaNotesInfos[iNote * 5 + 3] as string;
		m_iNoteType = System.Convert.ToInt32(AlphaNotesInfos[iNote * 5 + 4]);
		m_iNoteNextSection = iNextSection;
		SetSection(Section_Note);
	}
	virtual public void DisplayResearchNote(int iTechnique, int iLevel, int iNextSection)
	{
		// TechniqueInfos holds five entries per technique: entry 0 is the title, with newlines
		// turned into spaces, and entry 2 is the array of level modifiers.
		m_szNoteTitle = (TechniqueInfos[iTechnique * 5] as string).Replace("\n", " ");
		UnityScript.Lang.Array levels = TechniqueInfos[iTechnique*5 + 2] as UnityScript.Lang.Array;
		// The multiplier for the new level drives the text: a bonus shows (mod-1)*100, so 1.25
		// gives 25% Bonus; cost shows (1-mod)*100, so 0.9 gives 10% Reduction; max RP shows
		// MaxPoints*mod rounded.
		float fModAmount = System.Convert.ToSingle(levels[iLevel]);
		if (iTechnique == Technique_MaxRP) m_szNoteMessage = "By optimizing my general workflow, I'm now able to tackle research projects of larger scales.\n\nMy max RP is now " + Mathf.RoundToInt(MaxPoints * fModAmount) + " RP";
		else if (iTechnique == Technique_RewardModifier) m_szNoteMessage = "By altering my methods of analysis, I can now extrapolate more information from my test results.\n\nMy RP rewards now have a " + Mathf.RoundToInt(((fModAmount-1)*100)) + "% Bonus";
		else if (iTechnique == Technique_ResearchRate) m_szNoteMessage = "After further scrutiny on my research methods, I'm able to get my work done more quickly.\n\nMy research speed now has a " + Mathf.RoundToInt(((fModAmount-1)*100)) + "% Bonus";
		else if (iTechnique == Technique_ResearchCost) m_szNoteMessage = "I've been organizing my lab to be more efficient when starting new research projects.\n\nAll research costs now have a " + Mathf.RoundToInt(((1-fModAmount)*100)) + "% Reduction";
		else if (iTechnique == Technique_Mood) m_szNoteMessage = "I've improved my understanding of the specimen's mood and how to alter it.\n\nMood alterations now have a " + Mathf.RoundToInt(((fModAmount-1)*100)) + "% Bonus";
		else if (iTechnique == Technique_Humanity) m_szNoteMessage = "After more studies on what I consider the psychological pillars of humanity, I can alter this aspect of the specimen more efficiently.\n\nHumanity alterations now have a " + Mathf.RoundToInt(((fModAmount-1)*100)) + "% Bonus";
		else if (iTechnique == Technique_Hunger) m_szNoteMessage = "I've been doing further research the effects of nurishment and starvation on the specimens.  This will improve my results.\n\nHunger alterations now have a " + Mathf.RoundToInt(((fModAmount-1)*100)) + "% Bonus";
		// A technique matching none of the branches keeps the previous m_szNoteMessage.
		m_iNoteType = NoteType_Note;
		m_iNoteNextSection = iNextSection;
		m_bShowingNewNote = false;
		SetSection(Section_Note);
	}
	virtual public void UpdatePointsDisplay()
	{
		m_Points.Text = m_PlayerInfo.m_iPoints + " RP";
		// The cap scales with the max RP technique; with MaxPoints 1000 and modifier 1.5 it is
		// 1500, and from that value on the text gets a colour tag.
		int iMaxPoints = Mathf.RoundToInt(MaxPoints * GetTechniqueModifier(Technique_MaxRP));
		if (m_PlayerInfo.m_iPoints >= iMaxPoints)
			m_Points.Text = "[#FF8888]" + m_Points.Text;
	}
	virtual public void UpdateResearch(float fDeltaTime)
	{
		// Update research progress
		if (m_PlayerInfo.m_szResearchName != EmptyString && m_PlayerInfo.m_fResearchPercentage < 1)
		{
			// Progress grows by rate times modifier times delta; with rate 0.05, modifier 1.2 and
			// 0.5 s it rises 0.03. Clamping at 1 is what lets the equality checks below see
			// completion.
			var fModifiedResearchRate = ResearchRate * GetTechniqueModifier(Technique_ResearchRate);
			m_PlayerInfo.m_fResearchPercentage = Mathf.Min(m_PlayerInfo.m_fResearchPercentage + (fModifiedResearchRate * fDeltaTime), 1.0f);
			// The completion voice plays only while the in-progress section is shown and only
			// once, since the flag is kept in player info.
			if (m_iSection == Section_ResearchInProgress && m_PlayerInfo.m_fResearchPercentage == 1 && !m_PlayerInfo.m_bHeardResearchCompletedVoice)
			{
				m_PlayerInfo.m_bHeardResearchCompletedVoice = true;
				AudioClip[] voices = LoadVoiceArrayFromPrefab(m_AssetsDB.m_AllResearchCompletedVoices);
				PlayVoice(voices[m_iResearchCompletedVoice]);
				// Voices are used in turn and wrap back to the first after the last.
				m_iResearchCompletedVoice = (m_iResearchCompletedVoice + 1) % voices.Length;
			}
		}
		// Update current research panel
		SetText(m_ResearchPanelName, m_PlayerInfo.m_szResearchName);
		// The percentage is floored, so 0.999 shows 99 and only finished research shows 100.
		SetText(m_ResearchPanelPercentage, (m_PlayerInfo.m_szResearchName != EmptyString) ? Mathf.FloorToInt(m_PlayerInfo.m_fResearchPercentage * 100) + PercentageLabel : EmptyString);
		// Cancel shows while research runs and review once it is done; they are never both
		// visible.
		SetActiveRecursively(m_CancelResearchButton.gameObject, m_PlayerInfo.m_szResearchName != EmptyString && m_PlayerInfo.m_fResearchPercentage < 1);
		SetActiveRecursively(m_ReviewResearchButton.gameObject, m_PlayerInfo.m_szResearchName != EmptyString && m_PlayerInfo.m_fResearchPercentage == 1);
		// Update menu label
		if (m_MenuItemResearchLabel) SetText(m_MenuItemResearchLabel, (m_PlayerInfo.m_szResearchName != EmptyString) ? Mathf.FloorToInt(m_PlayerInfo.m_fResearchPercentage * 100) + PercentageLabel : EmptyString);
	}
	virtual public void ReviewResearch()
	{
		AudioClip[] voices = null;
		if (m_PlayerInfo.m_iResearchType == ResearchType_Tape)
		{
			m_PlayerInfo.m_iTapes++;
			m_PlayerInfo.m_iTotalTapes++;
			// The n-th tape ever researched plays entry n-1 of AlphaTapeUnlockOrder;
			// AlphaTapesInfos holds three entries per tape and entries 0 and 2 are passed on.
			int iTape = System.Convert.ToInt32(AlphaTapeUnlockOrder[m_PlayerInfo.m_iTotalTapes-1]);
			AudioClip soundClip = LoadSoundFromPrefab(m_AssetsDB.m_AlphaTapes[iTape] as Transform);
			// Clearing this flag keeps HandlePostRecorderStory from advancing the story after a
			// researched tape.
			m_bIsRecorderSoundStory = false;
			StartRecorder(soundClip, AlphaTapesInfos[iTape*3] as string, RecorderMode_Play, AlphaTapesInfos[iTape*3+2] as string, Section_Menu, true);
		}
		else if (m_PlayerInfo.m_iResearchType == ResearchType_Note)
		{
			m_PlayerInfo.m_iNotes++;
			m_PlayerInfo.m_iTotalNotes++;
			voices = LoadVoiceArrayFromPrefab(m_AssetsDB.m_AllAlphaNoteVoices);
			PlayVoice(voices[m_iAlphaNoteVoice]);
			m_iAlphaNoteVoice = (m_iAlphaNoteVoice + 1) % voices.Length;
			// The alpha note shown follows the total note count, so the first researched note is
			// note 0.
			DisplayAlphaNote(m_PlayerInfo.m_iTotalNotes-1, Section_Menu);
		}
		else if (m_PlayerInfo.m_iResearchType == ResearchType_Specimen)
		{
			m_PlayerInfo.m_iSpecimenResearchLevel++;
			// Only levels 1 and 2 play a voice, and reaching level 2 counts the specimen as fully
			// researched.
			if (m_PlayerInfo.m_iSpecimenResearchLevel == 1)
			{
				PlayVoice(LoadVoiceFromPrefab(m_AssetsDB.m_NewSpecimenResearch1Voice));
			}
			else if (m_PlayerInfo.m_iSpecimenResearchLevel == 2)
			{
				PlayVoice(LoadVoiceFromPrefab(m_AssetsDB.m_NewSpecimenResearch2Voice));
				m_PlayerInfo.m_iFullResearchSpecimens++;
			}
			GotoSpecimenData(Section_Menu);
		}
		else if (m_PlayerInfo.m_iResearchType == ResearchType_Item)
		{
			// The new level is the current one plus one, so first research gives level 1, at which
			// Stick and Taser also unlock their object entries.
			var iItemLevel = m_PlayerInfo.GetItemLevel(m_PlayerInfo.m_szResearchedItem) + 1;
			var szItemName = m_PlayerInfo.m_szResearchedItem;
			if (iItemLevel == 1)
				if (szItemName == "Stick") m_PlayerInfo.UnlockItem("StickObject", iItemLevel);
				else if (szItemName == "Taser") m_PlayerInfo.UnlockItem("TaserObject", iItemLevel);
			m_PlayerInfo.UnlockItem(szItemName, iItemLevel);
			if (iItemLevel == 1)
			{
				voices = LoadVoiceArrayFromPrefab(m_AssetsDB.m_AllNewItemUnlockedVoices);
				PlayVoice(voices[m_iNewItemUnlockedVoice]);
				m_iNewItemUnlockedVoice = (m_iNewItemUnlockedVoice + 1) % voices.Length;
			}
			else if (iItemLevel == 2)
			{
				PlayVoice(LoadVoiceFromPrefab(m_AssetsDB.m_NewItemLevel1Voice));
			}
			else if (iItemLevel == 3)
			{
				PlayVoice(LoadVoiceFromPrefab(m_AssetsDB.m_NewItemLevel2Voice));
			}
			// The details section is the level minus one, so level 1 opens section 0.
			DisplayItemDetails(m_AllItemsHash[szItemName] as ZGItem, Section_Menu, iItemLevel - 1);
		}
		else if (m_PlayerInfo.m_iResearchType == ResearchType_Technique)
		{
			// The technique's current level is read from m_Techniques and raised by one.
			int iCurrLevel = System.Convert.ToInt32(m_PlayerInfo.m_Techniques[m_PlayerInfo.m_iResearchedTechnique]);
			var iNewLevel = iCurrLevel + 1;
			m_PlayerInfo.UnlockTechnique(m_PlayerInfo.m_iResearchedTechnique, iNewLevel);
			voices = LoadVoiceArrayFromPrefab(m_AssetsDB.m_AllTechniqueResearchedVoices);
			PlayVoice(voices[m_iTechniqueResearchedVoice]);
			m_iTechniqueResearchedVoice = (m_iTechniqueResearchedVoice + 1) % voices.Length;
			DisplayResearchNote(m_PlayerInfo.m_iResearchedTechnique, iNewLevel, Section_Menu);
		}
		// The research slot is cleared whatever the type, even when none of the branches ran.
		m_PlayerInfo.m_iResearchType = ResearchType_None;
		m_PlayerInfo.m_szResearchName = string.Empty;
		m_PlayerInfo.m_fResearchPercentage = 0;
		UpdateResearchLabels();
		// Item details are refreshed only if that screen is showing, since the unlock may change
		// it.
		if (m_iSection == Section_ItemDetails) UpdateItemDetails();
		UpdatePointsDisplay();
		PlaySFXSound(m_AssetsDB.m_StartResearchSound);
		SavePlayerInfo();
	}
	virtual public bool HandleStoryTrigger()
	{
		// Notify when conditions are met
		var bContinueStory = false;
		// Level 0 and levels at or above NbStoryLevels never trigger a story step here.
		if (m_PlayerInfo.m_iStoryLevel > 0 && m_PlayerInfo.m_iStoryLevel < NbStoryLevels)
		{
			int iActions = System.Convert.ToInt32(ActionGoals[m_PlayerInfo.m_iStoryLevel]);
			int iReactions = GetReactionGoal(m_PlayerInfo.m_iStoryLevel);
			int iTapes = System.Convert.ToInt32(TapeGoals[m_PlayerInfo.m_iStoryLevel]);
			int iNotes = System.Convert.ToInt32(NoteGoals[m_PlayerInfo.m_iStoryLevel]);
			// All four goals must be met; reactions are counted from m_SeenReactions, not from
			// m_iReactions.
			bContinueStory = m_PlayerInfo.m_iActions >= iActions && m_PlayerInfo.m_SeenReactions.length >= iReactions && m_PlayerInfo.m_iTapes >= iTapes && m_PlayerInfo.m_iNotes >= iNotes;
		}
		if (bContinueStory)
		{
			AudioClip soundClip = LoadSoundFromPrefab(m_AssetsDB.m_ResearchLogs[m_PlayerInfo.m_iStoryLevel] as Transform);
			// ResearchLogInfos holds two entries per level; levels 22 and 24 play entry 1 as a
			// dialog instead of a recorder tape.
			if (m_PlayerInfo.m_iStoryLevel == 22)
			{
				PlayStoryDialog(soundClip, ResearchLogInfos[m_PlayerInfo.m_iStoryLevel*2 + 1] as string);
			}
			else if (m_PlayerInfo.m_iStoryLevel == 24)
			{
				// Level 24 clears the kill-sequence flags before its dialog.
				m_bWoodAimAtZombie = false;
				m_bWoodShootZombie = false;
				m_bWoodAimDown = false;
				m_bKillSequenceFinished = false;
				PlayStoryDialog(soundClip, ResearchLogInfos[m_PlayerInfo.m_iStoryLevel*2 + 1] as string);
			}
			else
			{
				// Setting this flag makes HandlePostRecorderStory continue the story once this
				// tape is put away.
				m_bIsRecorderSoundStory = true;
				StartRecorder(soundClip, ResearchLogInfos[m_PlayerInfo.m_iStoryLevel*2] as string, RecorderMode_Record, ResearchLogInfos[m_PlayerInfo.m_iStoryLevel*2 + 1] as string, Section_HandsDown, true);
			}
			return true;
		}
		return false;
	}
	virtual public void HandlePostRecorderStory()
	{
		// Notify when conditions are met
		if (m_bIsRecorderSoundStory)
		{
			var bContinueStory = false;
			// Level 0 advances at once and opens zombie selection; listed levels show a tutorial
			// note that advances later through HandlePostNoteStory; any level not listed advances
			// straight away.
			if (m_PlayerInfo.m_iStoryLevel == 0)
			{
				bContinueStory = true;
				SetSection(Section_ReadyToSelectZombie);
			}
			else if (m_PlayerInfo.m_iStoryLevel == 1)
				DisplayStoryNote(Note_TutorialBasics, Section_HandsDown, true);
			else if (m_PlayerInfo.m_iStoryLevel == 2)
				DisplayStoryNote(Note_TutorialData, Section_HandsDown, true);
			else if (m_PlayerInfo.m_iStoryLevel == 3)
				DisplayStoryNote(Note_TutorialItemsSpecimenData, Section_HandsDown, true);
			else if (m_PlayerInfo.m_iStoryLevel == 4)
				DisplayStoryNote(Note_TutorialTechniques, Section_HandsDown, true);
			else if (m_PlayerInfo.m_iStoryLevel == 5)
				DisplayStoryNote(Note_TutorialAlphaTeam, Section_HandsDown, true);
			else if (m_PlayerInfo.m_iStoryLevel == 7)
				DisplayStoryNote(Note_TutorialAmmo, Section_HandsDown, true);
			else if (m_PlayerInfo.m_iStoryLevel == 8)
				DisplayStoryNote(Note_TutorialResearchSpeed, Section_HandsDown, true);
			else if (m_PlayerInfo.m_iStoryLevel == 9)
				DisplayStoryNote(Note_TutorialAdvancedReactions, Section_HandsDown, true);
			else if (m_PlayerInfo.m_iStoryLevel == 10)
				DisplayStoryNote(Note_TutorialReactionRequirements, Section_HandsDown, true);
			else if (m_PlayerInfo.m_iStoryLevel == 11)
				DisplayStoryNote(Note_TutorialControl, Section_HandsDown, true);
			else if (m_PlayerInfo.m_iStoryLevel == 12)
				DisplayStoryNote(Note_Suicide, Section_HandsDown, true);
			else if (m_PlayerInfo.m_iStoryLevel == 20)
				DisplayStoryNote(Note_DeathThreat, Section_HandsDown, true);
			else bContinueStory = true;
			if (bContinueStory) GoToNextStoryLevel();
		}
	}
	virtual public void HandlePostNoteStory()
	{
		// Notify when conditions are met
		if (m_bShowingStoryNote)
		{
			// The flag is cleared before advancing, so a second call does not advance the level
			// twice.
			m_bShowingStoryNote = false;
			GoToNextStoryLevel();
		}
	}
	virtual public string TryUnlockItem(string szItem, int iLevel)
	{
		// A missing name or a non-ZGItem value gives null, which logs a warning and adds an empty
		// string.
		var theItem = (m_AllItemsHash[szItem] as ZGItem);
		if (theItem != null)
		{
			m_PlayerInfo.UnlockItem(szItem, iLevel);
			// Ammo is filled to the maximum both in player info and on the item itself.
			m_PlayerInfo.SetItemAmmo(szItem, theItem.m_iMaxAmmo);
			theItem.m_iAmmo = theItem.m_iMaxAmmo;
			return theItem.m_szActualName.Replace("\n", " ");
		}
		else
		{
			Debug.LogWarning("Error: Unlocked item " + szItem + " doesn't exist.");
			return string.Empty;
		}
	}
	virtual public void GoToNextStoryLevel()
	{
		var bTriggeredUnlockNote = false;
		// Unlocks are granted only in play mode and outside zombie selection; at level 0 the
		// section has just become ReadyToSelectZombie, so nothing unlocks there.
		if (m_iMode == Mode_Play && m_iSection != Section_ReadyToSelectZombie)
		{
			string szUnlockedItems = string.Empty;
			UnityScript.Lang.Array unlockedItems = ItemUnlockInfos[m_PlayerInfo.m_iStoryLevel] as UnityScript.Lang.Array;
			if (unlockedItems != null)
			{
				bTriggeredUnlockNote = true;
				// The last array element is the header and the others are item names;
				// ["Stick","Taser","Header"] gives "Header", a blank line, then the two display
				// names joined by a comma.
				szUnlockedItems += unlockedItems[unlockedItems.length-1] + "\n\n";
				for (int iUnlockItem = 0; iUnlockItem < unlockedItems.length-1; iUnlockItem++)
				{
					string szName = unlockedItems[iUnlockItem] as string;
					szUnlockedItems += TryUnlockItem(szName, 0);
					if (iUnlockItem < unlockedItems.length-2) szUnlockedItems += ", ";
				}
			}
			// -1 means the level unlocks no technique; otherwise entry 4 of its TechniqueInfos is
			// appended.
			int iUnlockedTechnique = System.Convert.ToInt32(TechniqueUnlockInfos[m_PlayerInfo.m_iStoryLevel]);
			if (iUnlockedTechnique != -1)
			{
				m_PlayerInfo.UnlockTechnique(iUnlockedTechnique, 0);
				bTriggeredUnlockNote = true;
				if (szUnlockedItems != string.Empty) szUnlockedItems += "\n\n";
				szUnlockedItems += TechniqueInfos[iUnlockedTechnique*5 + 4] + "\n";
			}
			if (bTriggeredUnlockNote)
				DisplayUnlockNote("New Research Options", szUnlockedItems, Section_Menu);
		}
		// The level rises only after the unlock tables were read with the old level; the counters
		// restart so the next goals count from zero, while m_SeenReactions is kept.
		m_PlayerInfo.m_iStoryLevel++;
		m_PlayerInfo.m_iActions = 0;
		m_PlayerInfo.m_iReactions = 0;
		m_PlayerInfo.m_iTapes = 0;
		m_PlayerInfo.m_iNotes = 0;
		UpdateResearchLabels();
		SavePlayerInfo();
		// Without an unlock note the game returns to the menu here; with one, the note's next
		// section leads there.
		if (m_iMode == Mode_Play && m_iSection != Section_ReadyToSelectZombie && !bTriggeredUnlockNote)
			SetSection(Section_Menu);
	}
	virtual public void UpdateOptionsPanel()
	{
		m_NotepadOptionsMusicCB.SetToggleState(m_PlayerInfo.m_bMusic ? 0 : 1);//0:On, 1:Off
		m_NotepadOptionsSoundsCB.SetToggleState(m_PlayerInfo.m_bSound ? 0 : 1);
		m_NotepadOptionsVoicesCB.SetToggleState(m_PlayerInfo.m_bVoice ? 0 : 1);
		m_NotepadOptionsSubtitlesCB.SetToggleState(m_PlayerInfo.m_bSubtitles ? 0 : 1);
	}
	virtual public void OnHardBreathingFaded()
	{
		m_AssetsDB.m_HardBreathingSoundSource.Stop();
	}
	virtual public IEnumerator StartPostReaction()
	{
		yield return new WaitForSeconds(0.2f);		// Just let's time for the animation to play before removing things
		// Item and sound assets are unloaded before the loading mode starts and the idle animation
		// container loads.
		UnloadItemAssets();
		UnloadSoundContainer();
		StartLoadingMode(LoadingMode_PostReactionIdle);
		LoadAnimContainer("Idle");
	}
}
