/*
 * Builds the scrollable menu lists and research labels, and runs the slide transitions between the
 * title menu and play. Each list has an Unload/Load pair: Unload saves the scroll position and
 * clears the list, and Load rebuilds the entries from player progress and scrolls back to the
 * saved position. StartGame and GoToMenu move the room, and the zombie container when there is
 * one, with iTween. The callbacks named in the tween parameters then fade menu buttons, cross-fade
 * the wind sound and pick the next mode and section. One shared tween parameter table is cleared
 * and refilled before every iTween call.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;
public partial class ZGGame : DTMonoBehaviour {
    /// <summary>
    /// Adds data menu entries gated by story level, in a fixed order. At level 3 the list is Logs,
    /// Achievements, Stats, Credits. At level 4 Specimen goes in front of Logs. From level 6 Tapes
    /// and Notes follow Logs. Each prefab is spawned at y = -100000, far from the view, before the
    /// list takes it. The saved data scroll position is restored after all entries are added.
    /// </summary>
    public virtual void LoadDataList()
    {
        if ((this.m_PlayerInfo.m_iStoryLevel >= 4))
        {
            this.m_MenuItemDataSpecimen = (GameObject.Instantiate(this.m_AssetsDB.m_MenuItemDataSpecimenPrefab, new Vector3(0, - 100000, 0), Quaternion.identity) as Transform).gameObject;
            this.m_ListData.AddItem(this.m_MenuItemDataSpecimen);
        }
        if ((this.m_PlayerInfo.m_iStoryLevel >= 3))
        {
            this.m_MenuItemDataLogs = (GameObject.Instantiate(this.m_AssetsDB.m_MenuItemDataLogsPrefab, new Vector3(0, - 100000, 0), Quaternion.identity) as Transform).gameObject;
            this.m_ListData.AddItem(this.m_MenuItemDataLogs);
        }
        if ((this.m_PlayerInfo.m_iStoryLevel >= 6))
        {
            this.m_MenuItemDataTapes = (GameObject.Instantiate(this.m_AssetsDB.m_MenuItemDataTapesPrefab, new Vector3(0, - 100000, 0), Quaternion.identity) as Transform).gameObject;
            this.m_MenuItemDataNotes = (GameObject.Instantiate(this.m_AssetsDB.m_MenuItemDataNotesPrefab, new Vector3(0, - 100000, 0), Quaternion.identity) as Transform).gameObject;
            this.m_ListData.AddItem(this.m_MenuItemDataTapes);
            this.m_ListData.AddItem(this.m_MenuItemDataNotes);
        }
        if ((this.m_PlayerInfo.m_iStoryLevel >= 3))
        {
            this.m_MenuItemDataAchievements = (GameObject.Instantiate(this.m_AssetsDB.m_MenuItemDataAchievementsPrefab, new Vector3(0, - 100000, 0), Quaternion.identity) as Transform).gameObject;
            this.m_MenuItemDataStats = (GameObject.Instantiate(this.m_AssetsDB.m_MenuItemDataStatsPrefab, new Vector3(0, - 100000, 0), Quaternion.identity) as Transform).gameObject;
            this.m_MenuItemDataCredits = (GameObject.Instantiate(this.m_AssetsDB.m_MenuItemDataCreditsPrefab, new Vector3(0, - 100000, 0), Quaternion.identity) as Transform).gameObject;
            this.m_ListData.AddItem(this.m_MenuItemDataAchievements);
            this.m_ListData.AddItem(this.m_MenuItemDataStats);
            this.m_ListData.AddItem(this.m_MenuItemDataCredits);
        }
        this.m_ListData.ScrollListTo(this.m_fDataScroll);
    }
    public virtual void UnloadResearchItemsList()
    {
        // The scroll position must be read before ClearList, or there is nothing left to restore
        // when LoadResearchItemsList rebuilds the list.
        this.m_fResearchItemsScroll = this.m_ListResearchItems.ScrollPosition;
        this.m_ListResearchItems.ClearList(true);
    }
    public virtual void LoadResearchItemsList()
    {
        // Lists only items whose player level is 0. UpdateResearchLabels counts with the same
        // test, so the Items label matches the number of entries.
        for (int i = 0; (i < this.m_AllItems.length); i++) 
        {
            ZGItem info = (this.m_AllItems[i] as ZGItem);
            if ((this.m_PlayerInfo.GetItemLevel(info.m_szName) == 0))
            {
                UIListItemContainer item = ((GameObject.Instantiate(this.m_AssetsDB.m_ListItemNoDelegatePrefab, Vector3.zero, Quaternion.identity) as Transform).GetComponent(typeof(UIListItemContainer)) as UIListItemContainer);
                // The entry carries the ZGItem itself as its data, not an index.
                item.Data = info;
                this.SetupItemIcon(item.gameObject, info.m_szIcon);
                // The base unlock cost is scaled by the research-cost technique modifier and
                // rounded, for example 200 × 0.9 = 180 RP.
                int cost = Mathf.RoundToInt((info.m_iUnlockCost * this.GetTechniqueModifier(Technique_ResearchCost)));
                this.SetupItemPanel(item.gameObject, info.m_szActualName, (cost + " RP"));
                this.m_ListResearchItems.AddItem(item.gameObject);
            }
        }
        this.m_ListResearchItems.ScrollListTo(this.m_fResearchItemsScroll);
    }
    public virtual void UnloadResearchTechniquesList()
    {
        this.m_fResearchTechniquesScroll = this.m_ListResearchTechniques.ScrollPosition;
        this.m_ListResearchTechniques.ClearList(true);
    }
    public virtual void LoadResearchTechniquesList()
    {
        // Only techniques whose current level is at least 0 and below MaxTechniqueLevel get an
        // entry. UpdateResearchLabels applies the same range when it counts techniques.
        for (int i = 0; (i < Technique_Max); i++) 
        {
            int curlevel = RuntimeServices.UnboxInt32(this.m_PlayerInfo.m_Techniques[i]);
            if (((curlevel >= 0) 
                        && (curlevel < MaxTechniqueLevel)))
            {
                this.AddResearchTechniqueItem(i);
            }
        }
        this.m_ListResearchTechniques.ScrollListTo(this.m_fResearchTechniquesScroll);
    }
    /// <summary>
    /// TechniqueInfos stores five values per technique. Offset 0 is the name, offset 1 is an array
    /// of costs indexed by current level, and offset 3 is the icon name. For technique 2 these are
    /// entries 10, 11 and 13.
    /// </summary>
    public virtual void AddResearchTechniqueItem(int iTechnique)
    {
        UIListItemContainer item = ((GameObject.Instantiate(this.m_AssetsDB.m_ListItemNoDelegatePrefab, Vector3.zero, Quaternion.identity) as Transform).GetComponent(typeof(UIListItemContainer)) as UIListItemContainer);
        // The technique index is stored as the entry's data.
        item.Data = iTechnique;
        this.SetupItemIcon(item.gameObject, TechniqueInfos[((iTechnique * 5) + 3)].ToString());
        int curlevel = RuntimeServices.UnboxInt32(this.m_PlayerInfo.m_Techniques[iTechnique]);
        // Indexing the cost array by the current level gives the price of the next level. The
        // caller only adds techniques below MaxTechniqueLevel, which keeps this index inside the
        // range it uses.
        int cost = RuntimeServices.UnboxInt32((TechniqueInfos[((iTechnique * 5) + 1)] as UnityScript.Lang.Array)[curlevel]);
        int costfinal = Mathf.RoundToInt((cost * this.GetTechniqueModifier(Technique_ResearchCost)));
        this.SetupItemPanel(item.gameObject, TechniqueInfos[(iTechnique * 5)].ToString(), (costfinal + " RP"));
        // Shows the level the player already has, not the one being bought.
        this.SetupTechniqueLevelPanel(item.gameObject, ("Level " + curlevel));
        this.m_ListResearchTechniques.AddItem(item.gameObject);
    }
    public virtual void UnloadDataLogsList()
    {
        // The scroll position is saved before clearing so LoadDataLogsList can restore it.
        this.m_fDataLogsScroll = this.m_ListDataLogs.ScrollPosition;
        this.m_ListDataLogs.ClearList(true);
    }
    public virtual void LoadDataLogsList()
    {
        // One entry per story level already passed. The loop stops below m_iStoryLevel, so the
        // current level's log is not listed.
        for (int i = 0; (i < this.m_PlayerInfo.m_iStoryLevel); i++) 
        {
            // Indices 22 and 24 never get a log entry.
            if (((i == 22) 
                        || (i == 24)))
            {
                continue;
            }
            UIListItemContainer item = ((GameObject.Instantiate(this.m_AssetsDB.m_ListItemNoDelegatePrefab, Vector3.zero, Quaternion.identity) as Transform).GetComponent(typeof(UIListItemContainer)) as UIListItemContainer);
            // The story level index is the entry's data. ResearchLogInfos holds two values per
            // level, and the first of the pair is the title.
            item.Data = i;
            this.SetupItemIcon(item.gameObject, "Tape");
            this.SetupItemSimplePanel(item.gameObject, ResearchLogInfos[(i * 2)].ToString());
            this.m_ListDataLogs.AddItem(item.gameObject);
        }
        this.m_ListDataLogs.ScrollListTo(this.m_fDataLogsScroll);
    }
    public virtual void UnloadDataTapesList()
    {
        // The scroll position is saved before clearing so LoadDataTapesList can restore it.
        this.m_fDataTapesScroll = this.m_ListDataTapes.ScrollPosition;
        this.m_ListDataTapes.ClearList(true);
    }
    public virtual void LoadDataTapesList()
    {
        for (int i = 0; (i < this.m_PlayerInfo.m_iTotalTapes); i++) 
        {
            // The i-th tape found is looked up in AlphaTapeUnlockOrder. The resulting tape index,
            // not i, becomes the entry's data and picks the title from AlphaTapesInfos, which
            // holds three values per tape.
            int iTape = RuntimeServices.UnboxInt32(AlphaTapeUnlockOrder[i]);
            UIListItemContainer item = ((GameObject.Instantiate(this.m_AssetsDB.m_ListItemNoDelegatePrefab, Vector3.zero, Quaternion.identity) as Transform).GetComponent(typeof(UIListItemContainer)) as UIListItemContainer);
            item.Data = iTape;
            this.SetupItemIcon(item.gameObject, "Tape");
            this.SetupItemSimplePanel(item.gameObject, AlphaTapesInfos[(iTape * 3)].ToString());
            this.m_ListDataTapes.AddItem(item.gameObject);
        }
        this.m_ListDataTapes.ScrollListTo(this.m_fDataTapesScroll);
    }
    public virtual void UnloadDataNotesList()
    {
        // The scroll position is saved before clearing so LoadDataNotesList can restore it.
        this.m_fDataNotesScroll = this.m_ListDataNotes.ScrollPosition;
        this.m_ListDataNotes.ClearList(true);
    }
    public virtual void LoadDataNotesList()
    {
        // Notes are listed in index order up to the number found. AlphaNotesInfos holds five
        // values per note: the title at offset 0 and the note type at offset 4.
        for (int i = 0; (i < this.m_PlayerInfo.m_iTotalNotes); i++) 
        {
            UIListItemContainer item = ((GameObject.Instantiate(this.m_AssetsDB.m_ListItemNoDelegatePrefab, Vector3.zero, Quaternion.identity) as Transform).GetComponent(typeof(UIListItemContainer)) as UIListItemContainer);
            item.Data = i;
            // When the type matches none of the three known types, iconinfo stays null and null is
            // passed to SetupItemIcon.
            string iconinfo = null;
            int notetype = RuntimeServices.UnboxInt32(AlphaNotesInfos[((i * 5) + 4)]);
            if ((notetype == NoteType_AlphaNote))
            {
                iconinfo = "AlphaNote";
            }
            else
            {
                if ((notetype == NoteType_Document))
                {
                    iconinfo = "Document";
                }
                else
                {
                    if ((notetype == NoteType_Scribble))
                    {
                        iconinfo = "Scribble";
                    }
                }
            }
            this.SetupItemIcon(item.gameObject, iconinfo);
            this.SetupItemSimplePanel(item.gameObject, AlphaNotesInfos[(i * 5)].ToString());
            this.m_ListDataNotes.AddItem(item.gameObject);
        }
        this.m_ListDataNotes.ScrollListTo(this.m_fDataNotesScroll);
    }
    public virtual void UpdateResearchLabels()
    {
        // Labels are refreshed only while the research section is showing. Each label is skipped
        // if its object is not assigned.
        if ((this.m_iSection == Section_Research))
        {
            if (this.m_MenuItemResearchItemsLabel)
            {
                int quantity = 0;
                for (int i = 0; (i < this.m_AllItems.length); i++) 
                {
                    ZGItem info = (this.m_AllItems[i] as ZGItem);
                    if ((this.m_PlayerInfo.GetItemLevel(info.m_szName) == 0))
                    {
                        quantity++;
                    }
                }
                this.m_MenuItemResearchItemsLabel.Text = ((("Items (" + quantity) + ")"));
            }
            if (this.m_MenuItemResearchTechniquesLabel)
            {
                int quantity = 0;
                for (int i = 0; (i < Technique_Max); i++) 
                {
                    int curlevel = RuntimeServices.UnboxInt32(this.m_PlayerInfo.m_Techniques[i]);
                    if (((curlevel >= 0) 
                                && (curlevel < MaxTechniqueLevel)))
                    {
                        quantity++;
                    }
                }
                this.m_MenuItemResearchTechniquesLabel.Text = ((("Techniques (" + quantity) + ")"));
            }
            if (this.m_MenuItemResearchSpecimenLabel)
            {
                // Specimen research is finished at level 2. Below that, the base cost comes from
                // SpecimenResearchInfos at the current level (0 or 1) and is scaled by the
                // research-cost modifier when shown.
                int cost = RuntimeServices.UnboxInt32((this.m_PlayerInfo.m_iSpecimenResearchLevel >= 2 ? 0 : SpecimenResearchInfos[this.m_PlayerInfo.m_iSpecimenResearchLevel]));
                this.m_MenuItemResearchSpecimenLabel.Text = ("Specimen\n" + (this.m_PlayerInfo.m_iSpecimenResearchLevel >= 2 ? "(Completed)" : Mathf.RoundToInt((cost * this.GetTechniqueModifier(Technique_ResearchCost))) + " RP"));
            }
            if (this.m_MenuItemResearchTapesLabel)
            {
                // "All Found" takes priority and is shown once the player's total equals
                // m_iTotalTapes.
                if ((this.m_PlayerInfo.m_iTotalTapes == this.m_iTotalTapes))
                {
                    this.m_MenuItemResearchTapesLabel.Text = "Alpha Tapes\n(All Found)";
                }
                else
                {
                    // Compares the current tape count with the goal for the current story level
                    // through the runtime's boxed equality. If they are equal, no more tapes are
                    // offered for now.
                    if (RuntimeServices.EqualityOperator(this.m_PlayerInfo.m_iTapes, TapeGoals[this.m_PlayerInfo.m_iStoryLevel]))
                    {
                        this.m_MenuItemResearchTapesLabel.Text = "Alpha Tapes\n(Got Enough)";
                    }
                    else
                    {
                        // The price rises by 10 per tape already found. With 3 tapes and a
                        // modifier of 1, it is 50 + 30 = 80 RP.
                        this.m_MenuItemResearchTapesLabel.Text = ("Alpha Tapes\n" + Mathf.RoundToInt(((50 + (this.m_PlayerInfo.m_iTotalTapes * 10)) * this.GetTechniqueModifier(Technique_ResearchCost))) + " RP");
                    }
                }
            }
            if (this.m_MenuItemResearchNotesLabel)
            {
                if ((this.m_PlayerInfo.m_iTotalNotes == this.m_iTotalNotes))
                {
                    this.m_MenuItemResearchNotesLabel.Text = "Alpha Notes\n(All Found)";
                }
                else
                {
                    // As with tapes, when the note count reaches the current story level's goal,
                    // "Got Enough" is shown instead of a price.
                    if (RuntimeServices.EqualityOperator(this.m_PlayerInfo.m_iNotes, NoteGoals[this.m_PlayerInfo.m_iStoryLevel]))
                    {
                        this.m_MenuItemResearchNotesLabel.Text = "Alpha Notes\n(Got Enough)";
                    }
                    else
                    {
                        // Notes rise by 5 per note found. With 4 notes and a modifier of 1, the
                        // price is 50 + 20 = 70 RP.
                        this.m_MenuItemResearchNotesLabel.Text = ("Alpha Notes\n" + Mathf.RoundToInt(((50 + (this.m_PlayerInfo.m_iTotalNotes * 5)) * this.GetTechniqueModifier(Technique_ResearchCost))) + " RP");
                    }
                }
            }
        }
    }
    public virtual void StartNewGame()
    {
        // Progress is reset, then the starting items are unlocked at level 1. The result is saved
        // before StartGame runs, so the fresh state is on disk from the start.
        this.m_PlayerInfo.Reset();
        this.TryUnlockItem("Pistol", 1);
        this.TryUnlockItem("BeachBall", 1);
        this.TryUnlockItem("Stick", 1);
        this.TryUnlockItem("Apple", 1);
        this.TryUnlockItem("ChunkOfMeat", 1);
        this.TryUnlockItem("Kebab", 1);
        this.TryUnlockItem("Book", 1);
        this.TryUnlockItem("PistolLoaded", 1);
        this.TryUnlockItem("PistolUnloaded", 1);
        this.TryUnlockItem("StickObject", 1);
        this.SavePlayerInfo();
        this.StartGame();
    }
    public virtual void StartGame()
    {
        // A zombie value of -1 marks a run with no zombie yet. That case gets the story intro:
        // recorder, voice log and slower tweens.
        bool first = (this.m_PlayerInfo.m_iZombie == -1);
        if (first)
        {
            // The recorder is loaded with the current story level's research log. ResearchLogInfos
            // gives the title at index level*2 and the subtitles at level*2+1.
            this.m_RecorderSound = this.LoadSoundFromPrefab((this.m_AssetsDB.m_ResearchLogs[this.m_PlayerInfo.m_iStoryLevel] as Transform));
            this.m_bIsRecorderSoundStory = true;
            this.m_szRecorderTitle = ResearchLogInfos[(this.m_PlayerInfo.m_iStoryLevel * 2)].ToString();
            this.m_iRecorderMode = RecorderMode_Record;
            this.m_bRecorderIsUp = true;
            this.PlayVoice(this.m_RecorderSound);
            this.SetSubtitles(ResearchLogInfos[((this.m_PlayerInfo.m_iStoryLevel * 2) + 1)].ToString());
            this.StartCoroutine("OnRecorderSoundCompleted");
        }
        this.m_TweenParams.Clear();
        // The first run slides the room over 10 s after a 5 s delay; later runs take 3 s with no
        // delay. onstart and oncomplete call OnMenuSlideStart and OnMenuSlideDone on this object.
        this.m_TweenParams["time"] = (first ? 10 : 3);
        this.m_TweenParams["delay"] = (first ? 5 : 0);
        this.m_TweenParams["easetype"] = iTween.EaseType.easeInOutQuart;
        this.m_TweenParams["y"] = this.m_fScenePosY;
        this.m_TweenParams["onstart"] = "OnMenuSlideStart";
        this.m_TweenParams["oncomplete"] = "OnMenuSlideDone";
        this.m_TweenParams["oncompletetarget"] = this.gameObject;
        this.m_TweenParams["onstarttarget"] = this.gameObject;
        iTween.MoveTo(this.m_Room, this.m_TweenParams);
        // The zombie container is moved only when a zombie exists. It tweens with the same timing
        // as the room so the two arrive together.
        if ((this.m_PlayerInfo.m_iZombie != -1))
        {
            this.m_TweenParams.Clear();
            this.m_TweenParams["time"] = (first ? 10 : 3);
            this.m_TweenParams["delay"] = (first ? 5 : 0);
            this.m_TweenParams["easetype"] = iTween.EaseType.easeInOutQuart;
            this.m_TweenParams["y"] = this.m_fZombiePosY;
            iTween.MoveTo(this.m_ZombieContainer.gameObject, this.m_TweenParams);
        }
        // The recorder is shown only in the first-run case, and its back button only when a zombie
        // exists.
        this.m_Recorder.SetActiveRecursively((this.m_PlayerInfo.m_iZombie == -1));
        this.m_RecorderBackButton.gameObject.SetActiveRecursively(!(this.m_PlayerInfo.m_iZombie == -1));
        if (first)
        {
            Vector3 newPos = this.m_Recorder.transform.position;
            // The recorder starts at the same offset from the menu position as it will have from
            // the scene position. It then slides to RecorderPosY along with the room.
            newPos.y = (SceneMenuPosY + (RecorderPosY - this.m_fScenePosY));
            this.m_Recorder.transform.position = newPos;
            this.m_TweenParams.Clear();
            this.m_TweenParams["time"] = (first ? 10 : 3);
            this.m_TweenParams["delay"] = (first ? 5 : 0);
            this.m_TweenParams["easetype"] = iTween.EaseType.easeInOutQuart;
            this.m_TweenParams["y"] = RecorderPosY;
            iTween.MoveTo(this.m_Recorder, this.m_TweenParams);
            this.m_RecorderTapeText.Text = this.m_szRecorderTitle;
            // Sets the mode text and lights from the recorder mode that was just set.
            this.m_RecorderTapeMode.Text = this.m_iRecorderMode == RecorderMode_Record ? "Record" : this.m_iRecorderMode == RecorderMode_Play ? "Play" : "---";
            this.m_RecorderRecordLight.SetActiveRecursively((this.m_iRecorderMode == RecorderMode_Record));
            this.m_RecorderPlayLight.SetActiveRecursively((this.m_iRecorderMode == RecorderMode_Play));
        }
        // The menu buttons are unhooked first, so taps during the fade-out call nothing.
        // OnGoToMenuSlideDone hooks them back up.
        this.m_MenuRangeButton.scriptWithMethodToInvoke = null;
        this.m_MenuResumeButton.scriptWithMethodToInvoke = null;
        this.m_MenuNewGameButton.scriptWithMethodToInvoke = null;
        this.m_TweenParams.Clear();
        this.m_TweenParams["time"] = 0.5f;
        this.m_TweenParams["alpha"] = 0;
        // Each fade's oncomplete handler deactivates its object once it is fully transparent.
        this.m_TweenParams["oncomplete"] = "OnMenuRangeButtonFadeOut";
        this.m_TweenParams["oncompletetarget"] = this.gameObject;
        iTween.FadeTo(this.GetSpriteText(this.m_MenuRangeButton.gameObject, "Text").gameObject, this.m_TweenParams);
        this.m_TweenParams.Clear();
        this.m_TweenParams["time"] = 0.5f;
        this.m_TweenParams["alpha"] = 0;
        this.m_TweenParams["oncompletetarget"] = this.gameObject;
        iTween.FadeTo(this.m_MenuRangeButton.gameObject, this.m_TweenParams);
        this.m_TweenParams.Clear();
        this.m_TweenParams["time"] = 0.5f;
        this.m_TweenParams["alpha"] = 0;
        this.m_TweenParams["oncomplete"] = "OnMenuResumeButtonFadeOut";
        this.m_TweenParams["oncompletetarget"] = this.gameObject;
        iTween.FadeTo(this.GetSpriteText(this.m_MenuResumeButton.gameObject, "Text").gameObject, this.m_TweenParams);
        this.m_TweenParams.Clear();
        this.m_TweenParams["time"] = 0.5f;
        this.m_TweenParams["alpha"] = 0;
        this.m_TweenParams["oncomplete"] = "OnMenuNewGameButtonFadeOut";
        this.m_TweenParams["oncompletetarget"] = this.gameObject;
        iTween.FadeTo(this.GetSpriteText(this.m_MenuNewGameButton.gameObject, "Text").gameObject, this.m_TweenParams);
        this.m_TweenParams.Clear();
        this.m_TweenParams["time"] = 0.5f;
        this.m_TweenParams["alpha"] = 0;
        this.m_TweenParams["oncomplete"] = "OnMenuTitleFadeOut";
        this.m_TweenParams["oncompletetarget"] = this.gameObject;
        iTween.FadeTo(this.m_MenuTitle, this.m_TweenParams);
        // The sliding-down flag is set and the points display refreshed as the slide begins.
        this.m_bMenuSlidingDown = true;
        this.UpdatePointsDisplay();
    }
    public virtual void OnMenuRangeButtonFadeOut()
    {
        this.m_MenuRangeButton.gameObject.SetActiveRecursively(false);
    }
    public virtual void OnMenuResumeButtonFadeOut()
    {
        this.m_MenuResumeButton.gameObject.SetActiveRecursively(false);
    }
    public virtual void OnMenuNewGameButtonFadeOut()
    {
        this.m_MenuNewGameButton.gameObject.SetActiveRecursively(false);
    }
    public virtual void OnMenuTitleFadeOut()
    {
        this.m_MenuTitle.SetActiveRecursively(false);
    }
    public virtual void OnMenuSlideStart()
    {
        // Matches StartGame's pacing. On the first run, the wind, and the menu zombie sound if a
        // clip is set, fade to silence over 3 s; otherwise over 1 s. Nothing runs when sound is
        // off.
        bool first = (this.m_PlayerInfo.m_iZombie == -1);
        if (this.m_PlayerInfo.m_bSound)
        {
            this.m_TweenParams.Clear();
            this.m_TweenParams["time"] = (first ? 3 : 1);
            this.m_TweenParams["volume"] = 0;
            iTween.AudioTo(this.m_AssetsDB.m_WindSoundSource.gameObject, this.m_TweenParams);
            if (this.m_MenuZombieSoundSource.clip)
            {
                iTween.AudioTo(this.m_MenuZombieSoundSource.gameObject, this.m_TweenParams);
            }
        }
    }
    public virtual void OnMenuSlideDone()
    {
        // The wind source is stopped outright once the slide ends, after its volume tween.
        this.m_AssetsDB.m_WindSoundSource.Stop();
        if ((this.m_PlayerInfo.m_iZombie != -1))
        {
            // A dead or incapacitated zombie cannot be played. Control goes to zombie selection
            // with a flash, and the normal play setup is skipped.
            if ((this.IsZombieDead() || this.IsZombieIncapacitated()))
            {
                this.StopVoice();
                this.SetMode(Mode_SelectZombie);
                this.DoFlash();
                return ;
            }
        }
        this.SetMode(Mode_Play);
        if ((this.m_PlayerInfo.m_iZombie == -1))
        {
            // The first run starts the recorder with the current story log in record mode,
            // returning to the HandsDown section. Otherwise play opens on the menu section.
            AudioClip tape = this.LoadSoundFromPrefab((this.m_AssetsDB.m_ResearchLogs[this.m_PlayerInfo.m_iStoryLevel] as Transform));
            this.m_bIsRecorderSoundStory = true;
            this.StartRecorder(tape, ResearchLogInfos[(this.m_PlayerInfo.m_iStoryLevel * 2)].ToString(), RecorderMode_Record, ResearchLogInfos[((this.m_PlayerInfo.m_iStoryLevel * 2) + 1)].ToString(), Section_HandsDown, true);
        }
        else
        {
            this.SetSection(Section_Menu);
        }
    }
    /// <summary>
    /// Pending update messages are cleared before leaving play. The room then slides back to the
    /// menu height over 3 s.
    /// </summary>
    public virtual void GoToMenu()
    {
        this.ClearUpdateMessages();
        this.m_TweenParams.Clear();
        this.m_TweenParams["time"] = 3;
        this.m_TweenParams["easetype"] = iTween.EaseType.easeInOutQuart;
        this.m_TweenParams["y"] = SceneMenuPosY;
        this.m_TweenParams["onstart"] = "OnGoToMenuSlideStart";
        this.m_TweenParams["oncomplete"] = "OnGoToMenuSlideDone";
        this.m_TweenParams["oncompletetarget"] = this.gameObject;
        this.m_TweenParams["onstarttarget"] = this.gameObject;
        iTween.MoveTo(this.m_Room, this.m_TweenParams);
        this.m_TweenParams.Clear();
        this.m_TweenParams["time"] = 3;
        this.m_TweenParams["easetype"] = iTween.EaseType.easeInOutQuart;
        // The zombie keeps its offset from the room. For example, with the scene at 0, the zombie
        // at -2 and the menu at 20, its target is 18.
        this.m_TweenParams["y"] = (SceneMenuPosY + (this.m_fZombiePosY - this.m_fScenePosY));
        iTween.MoveTo(this.m_ZombieContainer.gameObject, this.m_TweenParams);
        this.SetSection(Section_GoToMenu);
    }
    public virtual void OnGoToMenuSlideStart()
    {
        // The menu scenery is switched on when the slide starts, so it is visible on the way up.
        this.m_MenuBase.SetActiveRecursively(true);
        this.m_MenuUnderground1.SetActiveRecursively(true);
        this.m_MenuUnderground2.SetActiveRecursively(true);
        this.m_MenuUnderground2_2.SetActiveRecursively(true);
        this.m_MenuUnderground3.SetActiveRecursively(true);
        this.m_MenuUnderground4.SetActiveRecursively(true);
        if (this.m_PlayerInfo.m_bSound)
        {
            // The wind is started at volume 0 and raised to 1 over 5 s, the reverse of the fade in
            // OnMenuSlideStart.
            this.m_AssetsDB.m_WindSoundSource.Play();
            this.m_AssetsDB.m_WindSoundSource.volume = 0;
            this.m_TweenParams.Clear();
            this.m_TweenParams["time"] = 5;
            this.m_TweenParams["volume"] = 1;
            iTween.AudioTo(this.m_AssetsDB.m_WindSoundSource.gameObject, this.m_TweenParams);
        }
    }
    public virtual void OnGoToMenuSlideDone()
    {
        // The buttons and title are re-enabled first, because StartGame's fade callbacks
        // deactivated them. Each then fades back in over 0.5 s.
        this.m_MenuRangeButton.gameObject.SetActiveRecursively(true);
        this.m_MenuResumeButton.gameObject.SetActiveRecursively(true);
        this.m_MenuNewGameButton.gameObject.SetActiveRecursively(true);
        this.m_MenuTitle.gameObject.SetActiveRecursively(true);
        iTween.FadeTo(this.GetSpriteText(this.m_MenuRangeButton.gameObject, "Text").gameObject, 1, 0.5f);
        iTween.FadeTo(this.m_MenuRangeButton.gameObject, 1, 0.5f);
        iTween.FadeTo(this.GetSpriteText(this.m_MenuResumeButton.gameObject, "Text").gameObject, 1, 0.5f);
        iTween.FadeTo(this.GetSpriteText(this.m_MenuNewGameButton.gameObject, "Text").gameObject, 1, 0.5f);
        iTween.FadeTo(this.m_MenuTitle, 1, 0.5f);
        // The buttons are hooked back to this object only after the menu is restored, reversing
        // StartGame's unhooking.
        this.m_MenuRangeButton.scriptWithMethodToInvoke = this;
        this.m_MenuResumeButton.scriptWithMethodToInvoke = this;
        this.m_MenuNewGameButton.scriptWithMethodToInvoke = this;
        this.SetMode(Mode_Menu);
    }
    public virtual void OnMenuResume()
    {
        this.PlaySFXSound(this.m_AssetsDB.m_ButtonSound);
        // Resuming just replays the start slide with the saved player data.
        this.StartGame();
    }
    public virtual void OnMenuNewGame()
    {
        this.PlaySFXSound(this.m_AssetsDB.m_ButtonSound);
        // With no zombie there is no game to lose, so a new game starts at once. Otherwise the
        // player must confirm first.
        if ((this.m_PlayerInfo.m_iZombie == -1))
        {
            this.StartNewGame();
        }
        else
        {
            this.ShowConfirmation(Confirmation_NewGame);
        }
    }
    public virtual void OnMenuRange()
    {
        this.PlaySFXSound(this.m_AssetsDB.m_ButtonSound);
        // Opens an external web page through the platform's URL handler.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.solmeno.rangeofthedead");
    }
}
