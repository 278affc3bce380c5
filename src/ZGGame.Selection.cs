/*
 * Handles the callbacks fired when the player picks or holds entries in the game's list menus, and
 * turns each choice into a section change, a paid research, a recording playback or an item use.
 * Menu branches compare the selected or last-clicked list entry against known menu objects. Points
 * in m_PlayerInfo are checked and spent before research starts or an item is refilled. Research
 * branches then record the cost in m_iResearchCost, call StartResearch and switch to the
 * in-progress section. Item use runs from OnItemSelected through a per-type handler and an
 * optional refill into the TryReactToItem coroutine, which picks a reaction through FindReaction,
 * checks arms and jaw, waits half a second and calls ReactToItem.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ZGGame : DTMonoBehaviour
{
	/// <summary>
	/// Dispatches on the selected list entry's gameObject by comparing it against each menu item
	/// field in turn; a selection matching none of them does nothing, and most branches play the
	/// button sound before switching section.
	/// </summary>
	public virtual void OnMenuItemSelected ()
	{
		if (m_ListMenu.SelectedItem.gameObject == m_MenuItemObjectives)
		{
			PlaySFXSound(m_AssetsDB.m_ButtonSound);
			SetSection(Section_Objectives);
		}
		else if (m_ListMenu.SelectedItem.gameObject == m_MenuItemWeapons)
		{
			// While results are shown the Weapons section is refused with an error sound and a
			// voice line, and the current section stays as it is.
			if (m_PlayerInfo.m_bShowingResults) // No weapons when showing results
			{
				PlayErrorSound();
				AudioClip voice = LoadVoiceFromPrefab(m_AssetsDB.m_NoWeaponDuringShowingResultsVoice);
				PlayVoice(voice);
			}
			else
			{
				PlaySFXSound(m_AssetsDB.m_ButtonSound);
				SetSection(Section_Weapons);
			}
		}
		else if (m_ListMenu.SelectedItem.gameObject == m_MenuItemFood)
		{
			PlaySFXSound(m_AssetsDB.m_ButtonSound);
			SetSection(Section_Food);
		}
		else if (m_ListMenu.SelectedItem.gameObject == m_MenuItemObjects)
		{
			PlaySFXSound(m_AssetsDB.m_ButtonSound);
			SetSection(Section_Objects);
		}
		else if (m_ListMenu.SelectedItem.gameObject == m_MenuItemResearch)
		{
			PlaySFXSound(m_AssetsDB.m_ButtonSound);
			
			// A non-empty research name is how an ongoing research is detected, so the in-progress
			// section replaces the list of research choices.
			if (m_PlayerInfo.m_szResearchName != string.Empty) // Reasearch in progress
			{
				// Completion is tested as an exact match of the percentage with 1. The flag is set
				// before the voice plays, so later openings skip the voice while it stays set. The
				// field m_iResearchCompletedVoice keeps its value between calls and wraps around
				// the array: with 3 voices, index 2 becomes 0 next time.
				if (m_PlayerInfo.m_fResearchPercentage == 1 && !m_PlayerInfo.m_bHeardResearchCompletedVoice) // Research completed?
				{
					m_PlayerInfo.m_bHeardResearchCompletedVoice = true;
					AudioClip[] voices = LoadVoiceArrayFromPrefab(m_AssetsDB.m_AllResearchCompletedVoices);
					PlayVoice(voices[m_iResearchCompletedVoice]);
					m_iResearchCompletedVoice = (m_iResearchCompletedVoice + 1) % voices.Length;
				}

				SetSection(Section_ResearchInProgress);
			}
			else // No reasearch started
			{
				SetSection(Section_Research);
			}
		}
		else if (m_ListMenu.SelectedItem.gameObject == m_MenuItemData)
		{
			PlaySFXSound(m_AssetsDB.m_ButtonSound);
			SetSection(Section_Data);
		}
		else if (m_ListMenu.SelectedItem.gameObject == m_MenuItemOptions)
		{
			PlaySFXSound(m_AssetsDB.m_ButtonSound);
			SetSection(Section_Options);
		}
		else if (m_ListMenu.SelectedItem.gameObject == m_MenuItemMenu)
		{
			PlaySFXSound(m_AssetsDB.m_ButtonSound);
			
			GoToMenu();
		}
	}

	
	/// <summary>
	/// Every paid branch follows the same steps: scale the base cost by the Technique_ResearchCost
	/// modifier and round it, then compare it with the points. If affordable, deduct the points,
	/// refresh the display, store the cost, start the research and show the in-progress section.
	/// Otherwise play the error sound and the not-enough-points voice, and pass the cost to
	/// TryDisplayMaxRPMessage.
	/// </summary>
	public virtual void OnResearchSelected()
	{
		int researchCost;
		int index;
		
		AudioClip voice = null;

		if (m_ListResearch.SelectedItem.gameObject == m_MenuItemResearchItems)
		{
			// Both refusals play an error sound and differ only in the voice: one when everything
			// is unlocked, one when no item is left at level 0.
			if (AreAllItemsUnlocked())
			{
				PlayErrorSound();
				voice = LoadVoiceFromPrefab(m_AssetsDB.m_AllItemsGottenVoice);
				PlayVoice(voice);
			}
			else
			{
				// An item counts as researchable only while its level for m_szName is 0.
				int itemsToResearch = 0;
				for (index = 0; index < m_AllItems.length; index++)
				{
					ZGItem item = m_AllItems[index] as ZGItem;

					if (m_PlayerInfo.GetItemLevel(item.m_szName) == 0)
						itemsToResearch++;
				}

				if (itemsToResearch == 0)
				{
					PlayErrorSound();
					voice = LoadVoiceFromPrefab(m_AssetsDB.m_NoItemsToResearchVoice);
					PlayVoice(voice);
				}
				else
				{
					PlaySFXSound(m_AssetsDB.m_ButtonSound);
					SetSection(Section_ResearchItems);
				}
			}
		}
		else if (m_ListResearch.SelectedItem.gameObject == m_MenuItemResearchTechniques)
		{
			if (AreAllTechniquesUnlocked())
			{
				PlayErrorSound();
				voice = LoadVoiceFromPrefab(m_AssetsDB.m_AllTechniquesGottenVoice);
				PlayVoice(voice);
			}
			else
			{
				int techniquesToResearch = 0;
				// A technique counts as researchable when its level lies in the range from 0 up to
				// but not including MaxTechniqueLevel; negative levels are excluded.
				// Convert.ToInt32 is needed because m_Techniques holds untyped values.
				for(index=0; index<Technique_Max; index++)
				{
					int techniqueLevel = System.Convert.ToInt32(m_PlayerInfo.m_Techniques[index]);
					if (techniqueLevel >= 0 && techniqueLevel < MaxTechniqueLevel)
						techniquesToResearch++;
				}

				if (techniquesToResearch == 0)
				{
					PlayErrorSound();
					voice = LoadVoiceFromPrefab(m_AssetsDB.m_NoTechniquesToResearchVoice);
					PlayVoice(voice);
				}
				else
				{
					PlaySFXSound(m_AssetsDB.m_ButtonSound);
					SetSection(Section_ResearchTechniques);
				}
			}
		}
		else if (m_ListResearch.SelectedItem.gameObject == m_MenuItemResearchSpecimen)
		{
			// Specimen level 2 is treated as the end of specimen research. Below it, the level
			// indexes SpecimenResearchInfos to find the base cost.
			if (m_PlayerInfo.m_iSpecimenResearchLevel == 2)
			{
				PlayErrorSound();
				voice = LoadVoiceFromPrefab(m_AssetsDB.m_NoSpecimenDataToResearchVoice);
				PlayVoice(voice);
			}
			else
			{
				int researchBaseCost = System.Convert.ToInt32(SpecimenResearchInfos[m_PlayerInfo.m_iSpecimenResearchLevel]);
				// Example: a base cost of 100 with a modifier of 0.8 gives a cost of 80 points.
				researchCost = Mathf.RoundToInt(researchBaseCost * GetTechniqueModifier(Technique_ResearchCost));

				// The comparison is inclusive, so a cost equal to the player's points is accepted
				// and leaves 0.
				if (researchCost <= m_PlayerInfo.m_iPoints)
				{
					PlaySFXSound(m_AssetsDB.m_ButtonSound);
					m_PlayerInfo.m_iPoints -= researchCost;
					UpdatePointsDisplay();
						
					m_PlayerInfo.m_iResearchCost = researchCost;
					StartResearch(ResearchType_Specimen, "Specimen");
					SetSection(Section_ResearchInProgress);
				}
				else
				{
					PlayErrorSound();
					PlayNotEnoughPointsVoice();
					
					TryDisplayMaxRPMessage(researchCost);
				}
			}
		}
		else if (m_ListResearch.SelectedItem.gameObject == m_MenuItemResearchTapes)
		{
			// Tape research is refused when every tape has been collected, or when the current
			// tape count equals the goal for the current story level. Here the voice starts before
			// the error sound.
			if (m_PlayerInfo.m_iTotalTapes == m_iTotalTapes)
			{
				voice = LoadVoiceFromPrefab(m_AssetsDB.m_AllAlphaTapesGottenVoice);
				PlayVoice(voice);
				PlayErrorSound();
			}
			else if (m_PlayerInfo.m_iTapes == System.Convert.ToInt32(TapeGoals[m_PlayerInfo.m_iStoryLevel]))
			{
				voice = LoadVoiceFromPrefab(m_AssetsDB.m_EnoughAlphaTapesForObjectivesVoice);
				PlayVoice(voice);
				PlayErrorSound();
			}
			else
			{
				// The cost grows by 10 per tape already collected. Example: 3 tapes with a
				// modifier of 1 give (50 + 30) × 1 = 80.
				researchCost = Mathf.RoundToInt((50 + m_PlayerInfo.m_iTotalTapes * 10) * GetTechniqueModifier(Technique_ResearchCost));

				if (researchCost <= m_PlayerInfo.m_iPoints)
				{
					PlaySFXSound(m_AssetsDB.m_ButtonSound);
					m_PlayerInfo.m_iPoints -= researchCost;
					UpdatePointsDisplay();
						
					m_PlayerInfo.m_iResearchCost = researchCost;
					StartResearch(ResearchType_Tape, "Alpha Tape");
					SetSection(Section_ResearchInProgress);
				}
				else
				{
					PlayErrorSound();
					PlayNotEnoughPointsVoice();
					
					TryDisplayMaxRPMessage(researchCost);
				}
			}
		}
		else if (m_ListResearch.SelectedItem.gameObject == m_MenuItemResearchNotes)
		{
			if (m_PlayerInfo.m_iTotalNotes == m_iTotalNotes)
			{
				voice = LoadVoiceFromPrefab(m_AssetsDB.m_AllAlphaNotesGottenVoice);
				PlayVoice(voice);
				PlayErrorSound();
			}
			else if (m_PlayerInfo.m_iNotes == System.Convert.ToInt32(NoteGoals[m_PlayerInfo.m_iStoryLevel]))
			{
				voice = LoadVoiceFromPrefab(m_AssetsDB.m_EnoughAlphaNotesForObjectivesVoice);
				PlayVoice(voice);
				PlayErrorSound();
			}
			else
			{
				// Notes add 5 per note already collected. Example: 4 notes with a modifier of 0.9
				// give 70 × 0.9 = 63.
				researchCost = Mathf.RoundToInt((50 + m_PlayerInfo.m_iTotalNotes * 5) * GetTechniqueModifier(Technique_ResearchCost));

				if (researchCost <= m_PlayerInfo.m_iPoints)
				{
					PlaySFXSound(m_AssetsDB.m_ButtonSound);
					m_PlayerInfo.m_iPoints -= researchCost;
					UpdatePointsDisplay();
						
					m_PlayerInfo.m_iResearchCost = researchCost;
					StartResearch(ResearchType_Note, "Alpha Note");
					SetSection(Section_ResearchInProgress);
				}
				else
				{
					PlayErrorSound();
					PlayNotEnoughPointsVoice();
					
					TryDisplayMaxRPMessage(researchCost);
				}
			}
		}
	}

	public virtual void OnResearchItemSelected()
	{
		// The last-clicked control of the items list is resolved to its container, and the method
		// returns silently when none is found.
		UIListItemContainer lic = GetListItemContainer(m_ListResearchItems.LastClickedControl);
		if (!lic)
			return;

		ZGItem item = lic.Data as ZGItem;
		
		int researchCost = Mathf.RoundToInt(item.m_iUnlockCost * GetTechniqueModifier(Technique_ResearchCost));

		if (researchCost <= m_PlayerInfo.m_iPoints)
		{
			PlaySFXSound(m_AssetsDB.m_ButtonSound);

			m_PlayerInfo.m_iPoints -= researchCost;
			UpdatePointsDisplay();

			// m_szName is stored as the researched item, while m_szActualName is the string
			// StartResearch receives.
			m_PlayerInfo.m_szResearchedItem = item.m_szName;
			m_PlayerInfo.m_iResearchCost = researchCost;

			StartResearch(ResearchType_Item, item.m_szActualName);
			SetSection(Section_ResearchInProgress);
		}
		else
		{
			PlayErrorSound();
			PlayNotEnoughPointsVoice();
			
			TryDisplayMaxRPMessage(researchCost);
		}
	}
	
	public virtual void OnResearchTechniqueSelected()
	{		
		UIListItemContainer lic = GetListItemContainer(m_ListResearchTechniques.LastClickedControl);
		if (!lic)
			return;

		// The container's Data holds the technique index.
		int iTechnique = System.Convert.ToInt32(lic.Data);

		// Get the research cost for the next level
		int techniqueLevel = System.Convert.ToInt32(m_PlayerInfo.m_Techniques[iTechnique]);
		// TechniqueInfos stores five entries per technique. Entry iTechnique*5 is the string
		// passed to StartResearch, and entry +1 is an array of costs indexed by the current level,
		// so this reads the price of the next level. Example: technique 2 at level 1 reads
		// TechniqueInfos[11][1].
		int researchCost = System.Convert.ToInt32((TechniqueInfos[(iTechnique*5) + 1] as UnityScript.Lang.Array)[techniqueLevel]);
		researchCost = Mathf.RoundToInt(researchCost * GetTechniqueModifier(Technique_ResearchCost));

		if (researchCost <= m_PlayerInfo.m_iPoints)
		{
			PlaySFXSound(m_AssetsDB.m_ButtonSound);
			m_PlayerInfo.m_iPoints -= researchCost;
			UpdatePointsDisplay();

			m_PlayerInfo.m_iResearchedTechnique = iTechnique;
			m_PlayerInfo.m_iResearchCost = researchCost;

			StartResearch(ResearchType_Technique, (string)TechniqueInfos[m_PlayerInfo.m_iResearchedTechnique * 5]);
			SetSection(Section_ResearchInProgress);
		}
		else
		{
			PlayErrorSound();
			PlayNotEnoughPointsVoice();
			
			TryDisplayMaxRPMessage(researchCost);
		}
	}

	public virtual void OnDataSelected()
	{
		AudioClip voice = null;

		// The specimen view is opened with Section_Data as the section to return to.
		if (m_ListData.SelectedItem.gameObject == m_MenuItemDataSpecimen)
		{
			PlaySFXSound(m_AssetsDB.m_ButtonSound);
			GotoSpecimenData(Section_Data);
		}
		else if (m_ListData.SelectedItem.gameObject == m_MenuItemDataLogs)
		{
			PlaySFXSound(m_AssetsDB.m_ButtonSound);
			SetSection(Section_DataLogs);
		}
		else if (m_ListData.SelectedItem.gameObject == m_MenuItemDataTapes)
		{
			// Tapes and notes are refused with an error sound and a voice while the player's total
			// for them is 0.
			if (m_PlayerInfo.m_iTotalTapes == 0)
			{
				PlayErrorSound();
				voice = LoadVoiceFromPrefab(m_AssetsDB.m_NoAlphaTapeYetVoice);
				PlayVoice(voice);
			}
			else
			{
				PlaySFXSound(m_AssetsDB.m_ButtonSound);
				SetSection(Section_DataTapes);
			}
		}
		else if (m_ListData.SelectedItem.gameObject == m_MenuItemDataNotes)
		{
			if (m_PlayerInfo.m_iTotalNotes == 0)
			{
				PlayErrorSound();
				voice = LoadVoiceFromPrefab(m_AssetsDB.m_NoAlphaNoteYetVoice);
				PlayVoice(voice);
			}
			else
			{
				PlaySFXSound(m_AssetsDB.m_ButtonSound);
				SetSection(Section_DataNotes);
			}
		}
		else if (m_ListData.SelectedItem.gameObject == m_MenuItemDataAchievements)
		{
			PlaySFXSound(m_AssetsDB.m_ButtonSound);
			SetSection(Section_DataAchievements);
		}
		else if (m_ListData.SelectedItem.gameObject == m_MenuItemDataStats)
		{
			PlaySFXSound(m_AssetsDB.m_ButtonSound);
			SetSection(Section_DataStats);
		}
		else if (m_ListData.SelectedItem.gameObject == m_MenuItemDataCredits)
		{
			PlaySFXSound(m_AssetsDB.m_ButtonSound);
			SetSection(Section_DataCredits);
		}
	}

	public virtual void OnDataLogSelected()
	{
		UIListItemContainer lic = GetListItemContainer(m_ListDataLogs.LastClickedControl);
		if (!lic)
			return;

		PlaySFXSound(m_AssetsDB.m_ButtonSound);

		// Data holds the log index. ResearchLogInfos stores two strings per log, at index*2 and
		// index*2+1, and both go to StartRecorder in play mode with Section_DataLogs as the return
		// section. The story flag is cleared before playback starts.
		int index = System.Convert.ToInt32(lic.Data);
		AudioClip sound = LoadSoundFromPrefab(m_AssetsDB.m_ResearchLogs[index]);
		m_bIsRecorderSoundStory = false;
		StartRecorder(sound,
			ResearchLogInfos[index * 2] as string, RecorderMode_Play, ResearchLogInfos[index * 2 + 1] as string,
			Section_DataLogs, false);
	}

	public virtual void OnDataTapeSelected()
	{
		UIListItemContainer lic = GetListItemContainer(m_ListDataTapes.LastClickedControl);
		if (!lic)
			return;

		PlaySFXSound(m_AssetsDB.m_ButtonSound);

		int index = System.Convert.ToInt32(lic.Data);
		AudioClip sound = LoadSoundFromPrefab(m_AssetsDB.m_AlphaTapes[index]);
		m_bIsRecorderSoundStory = false;
		// AlphaTapesInfos stores three entries per tape, and this call uses only the first and the
		// third.
		StartRecorder(sound,
			AlphaTapesInfos[index * 3] as string, RecorderMode_Play, AlphaTapesInfos[index * 3 + 2] as string,
			Section_DataTapes, false);
	}
	
	public virtual void OnDataNoteSelected()
	{
		UIListItemContainer lic = GetListItemContainer(m_ListDataNotes.LastClickedControl);
		if (!lic)
			return;

		PlaySFXSound(m_AssetsDB.m_ButtonSound);

		int index = System.Convert.ToInt32(lic.Data);
		// The note is displayed with Section_DataNotes as the section to return to.
		DisplayAlphaNote(index, Section_DataNotes);
	}

	public virtual void OnItemSelected (ZGItem item)
	{
		// Routing is by exact string match on m_szType, and any other type is ignored; OnItemHeld
		// routes held items the same way.
		if (item.m_szType == "Weapon")
		{
			OnWeaponSelected(item);
		}
		else if (item.m_szType == "Food")
		{
			OnFoodSelected(item);
		}
		else if (item.m_szType == "Object")
		{
			OnObjectSelected(item);
		}
	}

	public virtual void OnItemHeld (ZGItem item)
	{
		if (item.m_szType == "Weapon")
		{
			OnWeaponHeld(item);
		}
		else if (item.m_szType == "Food")
		{
			OnFoodHeld(item);
		}
		else if (item.m_szType == "Object")
		{
			OnObjectHeld(item);
		}
	}
	
	public virtual void OnWeaponSelected(ZGItem item)
	{
		PlaySFXSound(m_AssetsDB.m_ButtonSound);

		// Ammo of exactly 0 triggers a paid refill to m_iMaxAmmo, updating both the item and the
		// player record. The refill cost also uses the Technique_ResearchCost modifier.
		if (item.m_iAmmo == 0) // Re-fill weapon
		{
			 int refillCost = Mathf.RoundToInt(item.m_iRefillCost * GetTechniqueModifier (Technique_ResearchCost));
			 if (refillCost <= m_PlayerInfo.m_iPoints)
			 {
			 	m_PlayerInfo.m_iPoints -= refillCost;
			 	UpdatePointsDisplay();
				item.m_iAmmo = item.m_iMaxAmmo;
				m_PlayerInfo.SetItemAmmo(item.m_szName, item.m_iMaxAmmo);
			 }
			 else
			 {
			 	PlayErrorSound();
			 	PlayNotEnoughPointsVoice();
			 	
			 	TryDisplayMaxRPMessage(refillCost);
			 }
		}

		// This check runs after the refill attempt, so a successful refill uses the weapon in the
		// same tap, while a failed refill stops here.
		if (item.m_iAmmo != 0)
		{
			m_ActiveWeapon = item as ZGItemWeapon;

			// Get the first reaction's target
			int target = (item.m_Reactions[0] as ZGReaction).m_iTarget;
			bool doReaction = true;
			for (int index = 1; index < item.m_Reactions.length; index++)
			{
				ZGReaction reaction = item.m_Reactions[index] as ZGReaction;
				if (reaction.m_iTarget != target)
				{
					doReaction = false;
					break;
				}
			}


			if (doReaction && item.m_szName != "Drill") // Drill always ask for a target.
			{
				TryUseWeapon(target);
			}
			else
			{
				SetSection(Section_WeaponTargeting);
			}
		}
	}

	public virtual void OnFoodSelected(ZGItem item)
	{
		PlaySFXSound(m_AssetsDB.m_ButtonSound);

		if (item.m_iAmmo == 0) // Retrieve from inventory
		{
			 int refillCost = Mathf.RoundToInt(item.m_iRefillCost * GetTechniqueModifier (Technique_ResearchCost));
			 if (refillCost <= m_PlayerInfo.m_iPoints)
			 {
			 	m_PlayerInfo.m_iPoints -= refillCost;
			 	UpdatePointsDisplay();
				item.m_iAmmo = item.m_iMaxAmmo;
				m_PlayerInfo.SetItemAmmo(item.m_szName, item.m_iMaxAmmo);
			 }
			 else
			 {
			 	PlayErrorSound();
			 	PlayNotEnoughPointsVoice();
			 	
			 	TryDisplayMaxRPMessage(refillCost);
			 }
		}

		if (item.m_iAmmo != 0)
		{
			// Food and objects always react with Target_Item and pass their own section as the one
			// to show next.
			StartCoroutine(TryReactToItem(item, Target_Item, Section_Food));
		}
	}

	public virtual void OnObjectSelected(ZGItem item)
	{
		PlaySFXSound(m_AssetsDB.m_ButtonSound);

		if (item.m_iAmmo == 0) // Retrieve from inventory
		{
			int refillCost = Mathf.RoundToInt(item.m_iRefillCost * GetTechniqueModifier (Technique_ResearchCost));
			if (refillCost <= m_PlayerInfo.m_iPoints)
			{
				m_PlayerInfo.m_iPoints -= refillCost;
				UpdatePointsDisplay();
				item.m_iAmmo = item.m_iMaxAmmo;
				m_PlayerInfo.SetItemAmmo(item.m_szName, item.m_iMaxAmmo);
			}
			else
			{
				PlayErrorSound();
				PlayNotEnoughPointsVoice();
			 	
				TryDisplayMaxRPMessage(refillCost);
			}
		}
		
		if (item.m_iAmmo != 0)
		{
			StartCoroutine(TryReactToItem(item, Target_Item, Section_Objects));
		}
	}
	
	public virtual void OnWeaponHeld(ZGItem item)
	{
		// Holding an item shows its details only from ItemResearchStoryLevel onward; earlier, the
		// hold does nothing, not even a sound.
		if (m_PlayerInfo.m_iStoryLevel >= ItemResearchStoryLevel)
		{
			PlaySFXSound(m_AssetsDB.m_ButtonSound);
			DisplayItemDetails(item, Section_Weapons, 0);
		}
	}

	public virtual void OnFoodHeld(ZGItem item)
	{
		if (m_PlayerInfo.m_iStoryLevel >= ItemResearchStoryLevel)
		{
			PlaySFXSound(m_AssetsDB.m_ButtonSound);
			DisplayItemDetails(item, Section_Food, 0);
		}
	}

	public virtual void OnObjectHeld(ZGItem item)
	{
		if (m_PlayerInfo.m_iStoryLevel >= ItemResearchStoryLevel)
		{
			PlaySFXSound(m_AssetsDB.m_ButtonSound);
			DisplayItemDetails(item, Section_Objects, 0);
		}
	}

	public virtual ZGReaction FindReaction(ZGItem item, int iTarget, int iNextSection)
	{
		int index;
		ZGReaction reaction = null;
		// The advanced reaction wins only if its name is non-empty, CanTriggerAdvancedReaction
		// allows it, and TestReaction passes for Target_Item rather than for iTarget.
		if (item.m_AdvancedReaction != null && item.m_AdvancedReaction.m_szName != string.Empty)
		{
			bool advanced = CanTriggerAdvancedReaction(item);

			if (advanced)
			{
				advanced = TestReaction(item.m_AdvancedReaction, Target_Item);
			}

			if (advanced)
				reaction = item.m_AdvancedReaction;
		}

		if (reaction == null)
		{
			// Otherwise the first reaction in list order that passes TestReaction for iTarget is
			// chosen, and null is returned when none passes.
			for(index=0; index<item.m_Reactions.length; index++)
			{
				ZGReaction localReaction = item.m_Reactions[index] as ZGReaction;
				
				bool valid = TestReaction(localReaction, iTarget);

				if (valid)
				{
					reaction = localReaction;
					break;
				}
			}
		}

		return reaction;
	}

	public virtual IEnumerator TryReactToItem(ZGItem item, int iTarget, int iNextSection)
	{
		AudioClip voice = null;

		ZGReaction validReaction = FindReaction(item, iTarget, iNextSection);

		// A null reaction skips both body checks. The arm check comes before the jaw check, and
		// either failure ends the coroutine with an error, a voice line and a negative update
		// message, before input is blocked.
		if (validReaction != null && !item.HasEnoughArmsForReaction(validReaction))
		{
			PlayErrorSound();
			voice = LoadVoiceFromPrefab(m_AssetsDB.m_MissingArmVoice);
			PlayVoice(voice);

			AddUpdateMessage("Reaction prevented by missing arm.", ColorVeryBad, m_AssetsDB.m_UpdateNegative);
			
			yield break;
		}
		else if (validReaction != null && !item.HasJawForReaction(validReaction))
		{
			PlayErrorSound();
			voice = LoadVoiceFromPrefab(m_AssetsDB.m_MissingJawVoice);
			PlayVoice(voice);

			AddUpdateMessage("Reaction prevented by missing jaw.", ColorVeryBad, m_AssetsDB.m_UpdateNegative);

			yield break;
		}

		// UI input is blocked, the screen flashes and the Reaction section is shown. After 0.5
		// seconds, ReactToItem receives the reaction found above, which may be null, together with
		// the same target and next section.
		m_UIManager.blockInput = true;
		DoFlash(0, -5);
		SetSection(Section_Reaction);
		yield return new WaitForSeconds(0.5f);

		ReactToItem(item, iTarget, iNextSection, validReaction);
	}
}
