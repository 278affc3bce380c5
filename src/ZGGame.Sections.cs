/*
 * Switches the game's screen between sections and brings every dependent UI element in line with
 * the new value stored in m_iSection. When the target is a browsing section and no results are
 * showing, a story trigger can cancel the switch outright; otherwise stat dialogs, achievements
 * and hint messages are checked first. Asking for the recorder while it is already open recurses
 * once with Section_RecorderToRecorder instead of storing anything. Otherwise the old section is
 * remembered so that lists load and unload only on a real change, and then each list, button, menu
 * bar, notepad panel, recorder and target icon is given or denied this object as its click target
 * and tweened to its shown or hidden Y. The score points, the results display and the update
 * message queue are also set from the final section and mode.
 */
using UnityEngine;
using UnityScript.Lang;

public partial class ZGGame : DTMonoBehaviour
{	
	// Section setter
	public virtual void SetSection(int iSection)
	{
	
		// Check achievements asociated with searching data
		if (!m_PlayerInfo.m_bShowingResults &&
    (iSection==Section_Menu || iSection==Section_Weapons || iSection==Section_Food ||
     iSection==Section_Objects || iSection==Section_Research || iSection==Section_DataTapes || iSection==Section_DataNotes))
    {
      // A true result from HandleStoryTrigger aborts the whole switch, so m_iSection keeps its old
      // value and none of the checks or animations below run.
      if (HandleStoryTrigger()) return;
      
      // Stat dialog triggers
      TryTriggerStatsDialogs();
      // These checks run while m_iSection still holds the section being left, before the new value
      // is stored.
      CheckResearchAchievements();
      CheckCompletionAchievements();
      TryDisplayItemInfoMessage();
      TryDisplayCheckObjectivesMessage();
    }
		
		// Reopen recorder if needed
		if (m_iSection==Section_Recorder && iSection==Section_Recorder) SetSection(Section_RecorderToRecorder);
		else
		{
		  // Register new section value
      int iOldSection = m_iSection;
      // iOldSection is captured before the overwrite because every load/unload test and every
      // show/hide tween below compares the new value with it. Setting the same section again skips
      // the list reloads but still reruns everything after them.
      m_iSection = iSection;
      
      // Perform actions when switching section
      if (m_iSection!=iOldSection)
      {
        // Unload and load lists
        if (iOldSection==Section_Menu)                UnloadMenuList();
        // Old and new differ here and each section matches only one test, so at most one Unload
        // and one Load call fire in this block. Their order follows the position of the two
        // sections in this list: leaving Weapons for Menu loads the menu before unloading weapons.
        if (m_iSection==Section_Menu)                 LoadMenuList();
        if (iOldSection==Section_Weapons)             UnloadWeaponsList();
        if (m_iSection==Section_Weapons)              LoadWeaponsList();
        if (iOldSection==Section_Food)                UnloadFoodList();
        if (m_iSection==Section_Food)                 LoadFoodList();
        if (iOldSection==Section_Objects)             UnloadObjectsList();
        if (m_iSection==Section_Objects)              LoadObjectsList();
        if (iOldSection==Section_Research)            UnloadResearchList();
        // Entering Research also refreshes its labels right after the list is built.
        if (m_iSection==Section_Research)             {LoadResearchList(); UpdateResearchLabels();}
        if (iOldSection==Section_ResearchItems)       UnloadResearchItemsList();
        if (m_iSection==Section_ResearchItems)        LoadResearchItemsList();
        if (iOldSection==Section_ResearchTechniques)  UnloadResearchTechniquesList();
        if (m_iSection==Section_ResearchTechniques)   LoadResearchTechniquesList();
        if (iOldSection==Section_Data)                UnloadDataList();
        if (m_iSection==Section_Data)                 LoadDataList();
        if (iOldSection==Section_DataLogs)            UnloadDataLogsList();
        if (m_iSection==Section_DataLogs)             LoadDataLogsList();
        if (iOldSection==Section_DataTapes)           UnloadDataTapesList();
        if (m_iSection==Section_DataTapes)            LoadDataTapesList();
        if (iOldSection==Section_DataNotes)           UnloadDataNotesList();
        if (m_iSection==Section_DataNotes)            LoadDataNotesList();
      }
  
      // Update item button script to invoke
      m_ListMenu.scriptWithMethodToInvoke = (m_iSection==Section_Menu) ? this : null;
      // Each list gets this object as its invoke target only while its section is current, and
      // null otherwise. The weapons, food and objects lists get no such assignment here.
      m_ListResearch.scriptWithMethodToInvoke = (m_iSection==Section_Research) ? this : null;
      m_ListResearchItems.scriptWithMethodToInvoke = (m_iSection==Section_ResearchItems) ? this : null;
      m_ListResearchTechniques.scriptWithMethodToInvoke = (m_iSection==Section_ResearchTechniques) ? this : null;
      m_ListData.scriptWithMethodToInvoke = (m_iSection==Section_Data) ? this : null;
      m_ListDataLogs.scriptWithMethodToInvoke = (m_iSection==Section_DataLogs) ? this : null;
      m_ListDataTapes.scriptWithMethodToInvoke = (m_iSection==Section_DataTapes) ? this : null;
      m_ListDataNotes.scriptWithMethodToInvoke = (m_iSection==Section_DataNotes) ? this : null;
  
      // Animate menu and lists
      if (m_iSection==Section_Menu || iOldSection==Section_Menu)                  iTween.MoveTo(m_ListMenu.gameObject, new Vector3(0,(m_iSection!=Section_Menu)?HiddenListPosY:MenuPosY,0), 0.5f);
      // Only the lists that are entering or leaving are tweened. The new one moves to ListPosY
      // (MenuPosY for the menu) and the old one moves to HiddenListPosY, while all others stay
      // put. For example, Menu to Weapons tweens just the menu to hidden and the weapons list to
      // ListPosY.
      if (m_iSection==Section_Weapons || iOldSection==Section_Weapons)            iTween.MoveTo(m_ListWeapons.gameObject, new Vector3(0,(m_iSection!=Section_Weapons)?HiddenListPosY:ListPosY,0), 0.5f);
      if (m_iSection==Section_Food || iOldSection==Section_Food)                  iTween.MoveTo(m_ListFood.gameObject, new Vector3(0,(m_iSection!=Section_Food)?HiddenListPosY:ListPosY,0), 0.5f);
      if (m_iSection==Section_Objects || iOldSection==Section_Objects)            iTween.MoveTo(m_ListObjects.gameObject, new Vector3(0,(m_iSection!=Section_Objects)?HiddenListPosY:ListPosY,0), 0.5f);
      if (m_iSection==Section_Research || iOldSection==Section_Research)          iTween.MoveTo(m_ListResearch.gameObject, new Vector3(0,(m_iSection!=Section_Research)?HiddenListPosY:ListPosY, 0), 0.5f);
      if (m_iSection==Section_ResearchItems || iOldSection==Section_ResearchItems)          iTween.MoveTo(m_ListResearchItems.gameObject, new Vector3(0,(m_iSection!=Section_ResearchItems)?HiddenListPosY:ListPosY, 0), 0.5f);
      if (m_iSection==Section_ResearchTechniques || iOldSection==Section_ResearchTechniques)          iTween.MoveTo(m_ListResearchTechniques.gameObject, new Vector3(0,(m_iSection!=Section_ResearchTechniques)?HiddenListPosY:ListPosY, 0), 0.5f);
      if (m_iSection==Section_Data || iOldSection==Section_Data)                  iTween.MoveTo(m_ListData.gameObject, new Vector3(0,(m_iSection!=Section_Data)?HiddenListPosY:ListPosY,0), 0.5f);
      if (m_iSection==Section_DataLogs || iOldSection==Section_DataLogs)          iTween.MoveTo(m_ListDataLogs.gameObject, new Vector3(0,(m_iSection!=Section_DataLogs)?HiddenListPosY:ListPosY,0), 0.5f);
      if (m_iSection==Section_DataTapes || iOldSection==Section_DataTapes)        iTween.MoveTo(m_ListDataTapes.gameObject, new Vector3(0,(m_iSection!=Section_DataTapes)?HiddenListPosY:ListPosY,0), 0.5f);
      if (m_iSection==Section_DataNotes || iOldSection==Section_DataNotes)        iTween.MoveTo(m_ListDataNotes.gameObject, new Vector3(0,(m_iSection!=Section_DataNotes)?HiddenListPosY:ListPosY,0), 0.5f);
      
      // Animate research panel
      m_CancelResearchButton.scriptWithMethodToInvoke = (m_iSection==Section_ResearchInProgress) ? this : null;
      // Cancel and Review both take clicks only during Section_ResearchInProgress.
      m_ReviewResearchButton.scriptWithMethodToInvoke = (m_iSection==Section_ResearchInProgress) ? this : null;
      // Only Y is tweened, between ResearchPanelPosY and HiddenResearchPanelPosY, and the panel
      // keeps its current Z. This happens only when research-in-progress is entered or left.
      if (m_iSection==Section_ResearchInProgress || iOldSection==Section_ResearchInProgress) iTween.MoveTo(m_ResearchPanel, new Vector3(0,(m_iSection!=Section_ResearchInProgress)?HiddenResearchPanelPosY:ResearchPanelPosY,m_ResearchPanel.transform.position.z), 0.5f);
      
      // Animate new zombie button
      m_SelectNewZombie.scriptWithMethodToInvoke = (m_iSection==Section_ReadyToSelectZombie) ? this : null;
      // The new-zombie button reuses the storage-room Y constants for its shown and hidden
      // positions.
      if (m_iSection==Section_ReadyToSelectZombie || iOldSection==Section_ReadyToSelectZombie) iTween.MoveTo(m_SelectNewZombie.gameObject, new Vector3(0,(m_iSection!=Section_ReadyToSelectZombie)?GoToStorageRoomHiddenPosY:GoToStorageRoomPosY,0), 0.5f);
      
      // Animate back to menu button
      var bBackToMenuVisible = (m_iSection==Section_Weapons || m_iSection==Section_Food || m_iSection==Section_Objects || m_iSection==Section_Research || m_iSection==Section_Data || m_iSection==Section_ResearchInProgress);
      // Back-to-menu is offered from the five top-level pages and from research in progress. It is
      // not offered from the menu itself or from any sub-page.
      m_BackToMenuButton.scriptWithMethodToInvoke = (bBackToMenuVisible)?this:null;
      // Unlike the lists, back buttons are tweened on every call even when already in place. Their
      // Y is ListPosY or HiddenListPosY plus BackButtonPosYOffset, and their Z is kept.
      iTween.MoveTo(m_BackToMenuButton.gameObject, new Vector3(0,((bBackToMenuVisible)?ListPosY:HiddenListPosY)+BackButtonPosYOffset,m_BackToMenuButton.transform.position.z), 0.5f);
  
      // Animate back to weapons button
      var bBackToWeaponsVisible = m_iSection==Section_WeaponTargeting;
      // Only weapon targeting shows the back-to-weapons button.
      m_BackToWeaponsButton.scriptWithMethodToInvoke = (bBackToWeaponsVisible)?this:null;
      iTween.MoveTo(m_BackToWeaponsButton.gameObject, new Vector3(0,((bBackToWeaponsVisible)?ListPosY:HiddenListPosY)+BackButtonPosYOffset,m_BackToWeaponsButton.transform.position.z), 0.5f);
  
      // Animate back to research button
      var bBackToResearchVisible = (m_iSection==Section_ResearchItems || m_iSection==Section_ResearchTechniques);
      // The research items and techniques sub-pages return to Research rather than to the menu.
      m_BackToResearchButton.scriptWithMethodToInvoke = (bBackToResearchVisible)?this:null;
      iTween.MoveTo(m_BackToResearchButton.gameObject, new Vector3(0,((bBackToResearchVisible)?ListPosY:HiddenListPosY)+BackButtonPosYOffset,m_BackToResearchButton.transform.position.z), 0.5f);

      // Animate back to data button
      var bBackToDataVisible = (m_iSection==Section_DataLogs || m_iSection==Section_DataTapes || m_iSection==Section_DataNotes);
      // The logs, tapes and notes sub-pages return to Data.
      m_BackToDataButton.scriptWithMethodToInvoke = (bBackToDataVisible)?this:null;
      iTween.MoveTo(m_BackToDataButton.gameObject, new Vector3(0,((bBackToDataVisible)?ListPosY:HiddenListPosY)+BackButtonPosYOffset,m_BackToDataButton.transform.position.z), 0.5f);
      
      // Animate menu bars
      if (m_iSection!=iOldSection)
      {
        // Menu bars change only on a real section change. Every menu-style page counts as showing
        // bars, whether top-level or sub-page.
        var bShowMenuBars = (m_iSection==Section_Menu || m_iSection==Section_Weapons || m_iSection==Section_Food || m_iSection==Section_Objects || m_iSection==Section_Research || m_iSection==Section_Data || 
                             m_iSection==Section_ResearchItems || m_iSection==Section_ResearchTechniques || m_iSection==Section_DataLogs || m_iSection==Section_DataTapes || m_iSection==Section_DataNotes);
                             
        // Toggle menu bars
        if (bShowMenuBars) m_bMenuBarAUp=!m_bMenuBarAUp;
        
        // Animate menu bars
        iTween.MoveTo(m_MenuBarA,new Vector3(0,(!bShowMenuBars || !m_bMenuBarAUp)?HiddenListPosY:(m_iSection!=Section_Menu)?ListPosY:MenuPosY,5), 0.5f);
        // m_bMenuBarAUp flips on each move into a menu-style page, so the two bars take turns. The
        // selected bar rises to ListPosY (MenuPosY on the menu) and the other hides. For example,
        // with the flag false, Menu to Food sets it true, sends A to ListPosY and sends B to
        // HiddenListPosY. With no bars shown, both hide.
        iTween.MoveTo(m_MenuBarB,new Vector3(0,(!bShowMenuBars || m_bMenuBarAUp)?HiddenListPosY:(m_iSection!=Section_Menu)?ListPosY:MenuPosY,5), 0.5f);
      }
      
      // Animate notepad
      var bShowingNotepad = m_iSection==Section_Options || m_iSection==Section_Objectives || m_iSection==Section_DataSpecimen ||
                  m_iSection==Section_DataAchievements || m_iSection==Section_DataStats || m_iSection==Section_DataCredits ||
                  m_iSection==Section_ItemDetails || m_iSection==Section_Note;
                  
      // The notepad hosts eight sections: options, objectives, specimen, achievements, stats,
      // credits, item details and notes.
      if (bShowingNotepad)
      {
        // The notepad is activated before it moves up, but it is not deactivated here on the way
        // down.
        m_Notepad.active = true;
        // The tween and its callbacks start only when the notepad is not already at NotePadPosY,
        // so moving between two notepad sections just swaps panels.
        if (!Maths.Approximately(m_Notepad.transform.position.y,NotePadPosY))
        {
          iTween.MoveTo(m_Notepad,new Vector3(m_Notepad.transform.position.x,NotePadPosY,m_Notepad.transform.position.z), 0.75f);
          OnNotepadMove();
          // The delay passed to OnNotepadUp is 0.5 s, while the upward tween lasts 0.75 s.
          StartCoroutine(OnNotepadUp(0.5f));
        }
      }
      else
      {
        // Hiding uses a 0.5 s tween and the same 0.5 s delay for OnNotepadDown, and runs only if
        // the notepad is not already hidden.
        if (!Maths.Approximately(m_Notepad.transform.position.y,NotePadHiddenPosY))
        {
          iTween.MoveTo(m_Notepad,new Vector3(m_Notepad.transform.position.x,NotePadHiddenPosY,m_Notepad.transform.position.z), 0.5f);
          OnNotepadMove();
          StartCoroutine(OnNotepadDown(0.5f));
        }
      }
      
      // Animate notepad panels
      if (bShowingNotepad)
      {
        // Each panel below is set active for its own section and inactive otherwise, so moving
        // among notepad sections hides the previous panel.
        m_NotepadOptions.SetActiveRecursively(m_iSection==Section_Options);
        // Options content is refreshed on each visit, after the panel is activated.
        if (m_iSection==Section_Options) UpdateOptionsPanel();
        m_NotepadObjectives.SetActiveRecursively(m_iSection==Section_Objectives);
        
        // The objectives text is rebuilt from m_PlayerInfo on every visit.
        if (m_NotepadObjectives.active)
        {
          var szObjectives = string.Empty;
          // Goals apply only to story levels 1 through NbStoryLevels-1. Level 0, and any level at
          // or above NbStoryLevels, shows the closing text instead.
          if (m_PlayerInfo.m_iStoryLevel>0 && m_PlayerInfo.m_iStoryLevel<NbStoryLevels)
          {
            // Action, tape and note goals are read from tables indexed by story level and
            // converted with Convert.ToInt32. The reaction goal comes from GetReactionGoal.
            var iActions = System.Convert.ToInt32(ActionGoals[m_PlayerInfo.m_iStoryLevel]);
            var iReactions = GetReactionGoal(m_PlayerInfo.m_iStoryLevel);
            var iTapes = System.Convert.ToInt32(TapeGoals[m_PlayerInfo.m_iStoryLevel]);
            var iNotes = System.Convert.ToInt32(NoteGoals[m_PlayerInfo.m_iStoryLevel]);
            
            // A zero goal omits its line entirely. Each shown line reads progress/goal, so 3
            // actions done out of 5 shows 3/5.
            if (iActions>0)   szObjectives += "Use items on the specimen\n"+m_PlayerInfo.m_iActions+"/"+iActions+"\n\n";
            // Reaction progress is the number of entries in m_SeenReactions.
            if (iReactions>0) szObjectives += "Discover enough reactions\n"+m_PlayerInfo.m_SeenReactions.length+"/"+iReactions+"\n\n";
            if (iTapes>0)     szObjectives += "Find research tapes from\nthe Alpha Team\n"+m_PlayerInfo.m_iTapes+"/"+iTapes+"\n\n";
            if (iNotes>0)     szObjectives += "Find notes from the Alpha Team\n"+m_PlayerInfo.m_iNotes+"/"+iNotes+"\n\n";
          }
          else szObjectives = "No more objective\nResearch terminated\n\nConclusion\nI was not able to find anything conclusive that could help resolve this crisis.  Due to lack of equipement and assistance, the results I found were all psychological and insufficient to significantly alter the specimen's behaviour.";
          
          m_NotepadObjectivesObjectives.Text = szObjectives;
        }
        
        m_NotepadSpecimen.SetActiveRecursively(m_iSection==Section_DataSpecimen);
        
        // Mood, humanity and hunger are rounded with Maths.Round to a 0.01 step and shown as
        // percentages.
        if (m_iSection==Section_DataSpecimen)
        {
          // Update classic panel
          m_NotepadSpecimenMood.Text = Maths.Round(m_PlayerInfo.m_fMood,0.01f)+"%";
          m_NotepadSpecimenHumanity.Text = Maths.Round(m_PlayerInfo.m_fHumanity,0.01f)+"%";
          m_NotepadSpecimenHunger.Text = Maths.Round(m_PlayerInfo.m_fHunger,0.01f)+"%";
          // With no research yet, the details start with a prompt to research the specimen;
          // otherwise they start empty.
          var szDetails = (m_PlayerInfo.m_iSpecimenResearchLevel>0)?string.Empty:"No data yet.\nI should research this specimen.\n\n";
          // The ZombieBackgrounds entry for this specimen is an array read by position. Index 0 is
          // the appropriate description, 1 is the preferred description, 2 holds the appropriate
          // item names and 3 holds the preferred item names.
          Array bgItems = (Array)ZombieBackgrounds[m_PlayerInfo.m_iZombieBackground];
          string szItemName = null;
          ZGItem item = null;
          // Research level 1 unlocks the first description and the appropriate items, and level 2
          // adds the preferred part. At level 0 both show as Unknown.
          if (m_PlayerInfo.m_iSpecimenResearchLevel>=1)
          {
            // Description strings pass through FixStringForGender before display.
            szDetails += FixStringForGender((string)bgItems[0])+"\n\nAppropriate Items: ";
            Array appItems = (Array)bgItems[2];
            for (int j=0; j<appItems.length; j++)
            {
              szItemName = appItems[j] as string;
              item = m_AllItemsHash[szItemName] as ZGItem;
              // Display names have newlines replaced by spaces. Names missing from m_AllItemsHash
              // are logged and left out of the text.
              if (item) { if (j>0) szDetails += ", "; szDetails += item.m_szActualName.Replace("\n"," "); }
              else Debug.Log("Error: item "+szItemName+" doesn't exist.");
            }
          }
          else                                 szDetails += "Appropriate items: Unknown";
          if (m_PlayerInfo.m_iSpecimenResearchLevel>=2)
          {
            szDetails += "\n\n"+FixStringForGender((string)bgItems[1])+"\n\nPreferred Items: ";
            Array prefItems = (Array)bgItems[3];
            for (int k=0; k<prefItems.length; k++)
            {
              szItemName = prefItems[k] as string;
              item = m_AllItemsHash[szItemName] as ZGItem;
              if (item) { if (k>0) szDetails += ", "; szDetails += item.m_szActualName.Replace("\n"," "); }
              else Debug.Log("Error: item "+szItemName+" doesn't exist.");
            }
          }
          else                                 szDetails += "\n\nPreferred items: Unknown";
          m_NotepadSpecimenDetails.Text = szDetails;
        }
        
        m_NotepadAchievements.SetActiveRecursively(m_iSection==Section_DataAchievements);
        // Achievements are refreshed on each entry to their page.
        if (m_iSection==Section_DataAchievements) UpdateAchievements();
        m_NotepadStats.SetActiveRecursively(m_iSection==Section_DataStats);
        // Stats are turned into text by concatenating them onto string.Empty.
        if (m_iSection==Section_DataStats)
        {
          // Update stats
          m_NotepadStatsActions.Text = string.Empty+m_PlayerInfo.m_iTotalActions;
          m_NotepadStatsNormalReactions.Text = string.Empty+m_PlayerInfo.m_iTotalNormalReactions;
          m_NotepadStatsAgressiveReactions.Text = string.Empty+m_PlayerInfo.m_iTotalAgressiveReactions;
          m_NotepadStatsPassiveReactions.Text = string.Empty+m_PlayerInfo.m_iTotalPassiveReactions;
          m_NotepadStatsAdvancedReactions.Text = string.Empty+m_PlayerInfo.m_iTotalAdvancedReactions;
          m_NotepadStatsRPEarned.Text = string.Empty+m_PlayerInfo.m_iTotalRPEarned;
          // Food weight is rounded to a 0.1 step.
          m_NotepadStatsPoundsOfFoodFed.Text = string.Empty+Maths.Round(m_PlayerInfo.m_fPoundsOfFoodFed,0.1f);
          m_NotepadStatsBulletsShot.Text = string.Empty+m_PlayerInfo.m_iBulletsShot;
          m_NotepadStatsAnimalsKilled.Text = string.Empty+m_PlayerInfo.m_iAnimalsKilled;
          m_NotepadStatsSpecimensTerminated.Text = string.Empty+m_PlayerInfo.m_iSpecimensTerminated;
          var fCompletion = GetCompletion();
          // Completion is truncated to one decimal rather than rounded: 0.12345 gives
          // FloorToInt(123.45)=123, then 123/10 shows 12.3%.
          m_NotepadStatsCompletion.Text = (Mathf.FloorToInt(fCompletion*1000)/10f)+"%";
        }
        
        m_NotepadCredits.SetActiveRecursively(m_iSection==Section_DataCredits);
        
        m_NotepadItemDetails.SetActiveRecursively(m_iSection==Section_ItemDetails);
        if (m_iSection==Section_ItemDetails)
        {
          // Update preview and stats
          m_NotepadItemDetailsItemName.Text = m_DetailedItem.m_szActualName.Replace("\n"," ");
          // m_DetailedItem is dereferenced for its name, so it must be set before this section is
          // entered.
          UpdateItemDetails();
        }
        
        // The plain notepad stays on for every notepad section except a Note whose type is not
        // NoteType_Note, so it backs options, stats and the other pages. The other three sheets
        // appear only for Note sections of their own type.
        m_NotepadNotepad.SetActiveRecursively((m_iSection!=Section_Note || m_iNoteType==NoteType_Note));
        m_NotepadAlphaNotepad.SetActiveRecursively((m_iSection==Section_Note && m_iNoteType==NoteType_AlphaNote));
        m_NotepadDocumentSheet.SetActiveRecursively((m_iSection==Section_Note && m_iNoteType==NoteType_Document));
        m_NotepadScribbleSheet.SetActiveRecursively((m_iSection==Section_Note && m_iNoteType==NoteType_Scribble));
        m_NotepadNotepadNote.SetActiveRecursively((m_iSection==Section_Note && m_iNoteType==NoteType_Note));
        // m_szNoteTitle and m_szNoteMessage go to whichever note sheet is active, so both must be
        // set before switching to Section_Note.
        if (m_NotepadNotepadNote.active)
        {
          m_NotepadNotepadNoteTitle.Text = m_szNoteTitle;
          m_NotepadNotepadNoteNote.Text = m_szNoteMessage;
        }
        else if (m_NotepadAlphaNotepad.active)
        {
          m_NotepadAlphaNotepadNoteTitle.Text = m_szNoteTitle;
          m_NotepadAlphaNotepadNoteNote.Text = m_szNoteMessage;
        }
        else if (m_NotepadDocumentSheet.active)
        {
          m_NotepadDocumentSheetNoteTitle.Text = m_szNoteTitle;
          m_NotepadDocumentSheetNoteNote.Text = m_szNoteMessage;
        }
        else if (m_NotepadScribbleSheet.active)
        {
          m_NotepadScribbleSheetNoteTitle.Text = m_szNoteTitle;
          m_NotepadScribbleSheetNoteNote.Text = m_szNoteMessage;
        }
      }
      
      // Animate recorder
      if (m_iSection==Section_Recorder)
      {
        if (!m_Recorder.active) m_Recorder.SetActiveRecursively(true);
        // On the first raise, the voice is stopped, the mode label and lights are cleared and
        // m_bRecorderIsUp is reset to false. OnRecorderUp is then started with a delay equal to
        // the 0.75 s tween.
        if (!Maths.Approximately(m_Recorder.transform.position.y,RecorderPosY))
        {
          StopVoice();
          iTween.MoveTo(m_Recorder,new Vector3(m_Recorder.transform.position.x,RecorderPosY,m_Recorder.transform.position.z), 0.75f);
          StartCoroutine(OnRecorderUp(0.75f));
          m_RecorderTapeMode.Text = string.Empty;
          m_RecorderRecordLight.active = false;
          m_RecorderPlayLight.active = false;
          m_bRecorderIsUp = false;
        }
        
        // The title, mode and lights are refreshed on every Section_Recorder call, even when the
        // recorder is already in place and the raise block was skipped.
        m_RecorderTapeText.Text = m_szRecorderTitle;
        
        // Any mode other than record or play shows ---.
        m_RecorderTapeMode.Text = (m_iRecorderMode==RecorderMode_Record)?"Record":(m_iRecorderMode==RecorderMode_Play)?"Play":"---";
        m_RecorderRecordLight.SetActiveRecursively(m_iRecorderMode==RecorderMode_Record);
        m_RecorderPlayLight.SetActiveRecursively(m_iRecorderMode==RecorderMode_Play);
      }
      else
      {
        // Animate recorder down
        if (!Maths.Approximately(m_Recorder.transform.position.y,RecorderHiddenPosY))
        {
          // Lowering runs only when the recorder is not already at RecorderHiddenPosY.
          iTween.MoveTo(m_Recorder,new Vector3(m_Recorder.transform.position.x,RecorderHiddenPosY,m_Recorder.transform.position.z), 0.5f);
          StartCoroutine(OnRecorderDown(0.5f));
        }
        
        // The spectrum's Y scale and the data light's alpha are zeroed on every non-recorder call,
        // whether or not the recorder moved.
        var tempScale = m_RecorderDataSpectrum.transform.localScale;
        tempScale.y = 0;
        m_RecorderDataSpectrum.transform.localScale = tempScale;
        m_RecorderDataLight.renderer.material.color = new Color(1,1,1,0);
      }
      
      // Animate weapon targeting icons
      ActivateTarget(m_HeadTarget,(m_iSection==Section_WeaponTargeting && DoesWeaponSupportTarget(Target_Head)));
      // Each target icon is on only during weapon targeting, and only when DoesWeaponSupportTarget
      // accepts that body part. In every other section all eight icons are turned off.
      ActivateTarget(m_TorsoTarget,(m_iSection==Section_WeaponTargeting && DoesWeaponSupportTarget(Target_Torso)));
      ActivateTarget(m_LeftArmTarget,(m_iSection==Section_WeaponTargeting && DoesWeaponSupportTarget(Target_LeftArm)));
      ActivateTarget(m_RightArmTarget,(m_iSection==Section_WeaponTargeting && DoesWeaponSupportTarget(Target_RightArm)));
      ActivateTarget(m_LeftLegTarget,(m_iSection==Section_WeaponTargeting && DoesWeaponSupportTarget(Target_LeftLeg)));
      ActivateTarget(m_RightLegTarget,(m_iSection==Section_WeaponTargeting && DoesWeaponSupportTarget(Target_RightLeg)));
      ActivateTarget(m_LegsTarget,(m_iSection==Section_WeaponTargeting && DoesWeaponSupportTarget(Target_Legs)));
      ActivateTarget(m_GroundTarget,(m_iSection==Section_WeaponTargeting && DoesWeaponSupportTarget(Target_Ground)));

      // Activate points
      m_Points.gameObject.SetActiveRecursively((m_iMode==Mode_Play && m_PlayerInfo.m_iZombie!=-1 && m_iSection!=Section_Reaction && m_iSection!=Section_GoToMenu));

      // Update specimen stats in item details window
      m_DirectSpecimenStats.gameObject.SetActiveRecursively(m_iSection==Section_ItemDetails);
      // The specimen summary repeats the mood, humanity and hunger values from the specimen panel,
      // rounded to 0.01, and is shown only alongside item details.
      if (m_iSection==Section_ItemDetails) m_DirectSpecimenStats.Text = "Specimen Data\n"+
                              "Mood: "+Maths.Round(m_PlayerInfo.m_fMood,0.01f)+"%"+"\n"+
                              "Humanity: "+Maths.Round(m_PlayerInfo.m_fHumanity,0.01f)+"%"+"\n"+
                              "Hunger: "+Maths.Round(m_PlayerInfo.m_fHunger,0.01f)+"%";

      // Show results
      m_ShowingResults.gameObject.SetActiveRecursively(m_iMode==Mode_Play && m_PlayerInfo.m_bShowingResults && m_iSection!=Section_Reaction);

      // Clear message queue
      if (m_iSection==Section_Reaction) ClearUpdateMessages();
		}
	}
}
