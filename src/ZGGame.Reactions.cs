/*
 * Applies an item's reaction to the player's zombie and stages its playback. ReactToItem changes
 * mood, humanity and hunger, awards capped research points, updates counters and queues update
 * messages, then stores the chosen animation and reaction and starts loading the item's assets.
 * ContinueReaction is a coroutine that relies on m_ActiveItem, m_ValidReaction, m_szDesiredAnim
 * and m_bHasSeenReaction, so ReactToItem must run before it. TestReaction checks whether a
 * reaction's target, stat thresholds and prerequisite reactions are met. SetMode shows and hides
 * scene and UI objects for play, menu and zombie selection; selection mode starts a zombie load
 * that EndLoadSelectionZombie finishes by showing the selection buttons.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class ZGGame : DTMonoBehaviour
{
    /// <summary>
    /// validReaction may be null: then the stats stay unchanged and the animation name stays empty,
    /// but actions, item use, base points and messages are still processed.
    /// </summary>
    public virtual void ReactToItem(ZGItem item, int iTarget, int iNextSection, ZGReaction validReaction)
    {
        string anim = string.Empty;
        m_bShowingNewReaction = false;
        // Defaults to true so that a null reaction adds no "New" prefix, gets no first-seen RP
        // multiplier, and ContinueReaction skips the new-reaction display.
        m_bHasSeenReaction = true;
        m_bBreakingJaw = false;
        m_ActiveItem = item;
        bool bAppropriateItem = false;
        bool bPreferredItem = false;
        bool bOveruse = false;
        bool bAdvancedReaction = false;
        int iItemReward = item.m_iReward;
        float fRPModifier = 1f;
        // Taken here so that, when no reaction applies, each stat change computed later is zero
        // and no stat message is queued.
        float fPrevMood = m_PlayerInfo.m_fMood;
        float fPrevHumanity = m_PlayerInfo.m_fHumanity;
        float fPrevHunger = m_PlayerInfo.m_fHunger;
        if (validReaction != null)
        {
            anim = item.GetReactionAnim(validReaction);
            string szReactionId = item.m_szName + "_" + validReaction.m_szName;
            float fModifier = 1f;
            if (m_PlayerInfo.m_iSpecimenResearchLevel >= 1)
            {
                // Element 2 of the zombie background lists appropriate item names and element 3
                // lists preferred ones; research level 1 enables the first check and level 2 the
                // second.
                UnityScript.Lang.Array background = (UnityScript.Lang.Array)ZombieBackgrounds[m_PlayerInfo.m_iZombieBackground];
                UnityScript.Lang.Array appropriateItems = (UnityScript.Lang.Array)background[2];
				// The loop does not stop at a match, so each matching entry multiplies fModifier
				// by the bonus again.
				for (int i = 0; i < appropriateItems.length; i++)
				if (RuntimeServices.EqualityOperator(item.m_szName, appropriateItems[i]))
				{
				    fModifier *= AppropriateItemBonus;
				    bAppropriateItem = true;
				}
                if (m_PlayerInfo.m_iSpecimenResearchLevel >= 2)
                {
				    UnityScript.Lang.Array preferredItems = (UnityScript.Lang.Array)background[3];
					for (int i = 0; i < preferredItems.length; i++)
					if (RuntimeServices.EqualityOperator(item.m_szName, preferredItems[i]))
					{
					    fModifier *= PreferredItemBonus;
					    bPreferredItem = true;
					}
				}
            }
			if (validReaction == item.m_AdvancedReaction)
			bAdvancedReaction = true;
			// Overuse is tested before this use is recorded by UseReaction.
			if (m_PlayerInfo.GetReactionUses(szReactionId) > 10)
			bOveruse = true;
			m_PlayerInfo.UseReaction(szReactionId);
			m_ActiveReaction = validReaction;
			item.OnDoReaction(validReaction);
			// Advanced reactions are counted first; otherwise a mood requirement above 50 counts
			// as passive, below 50 as aggressive, and exactly 50 as normal.
			if (validReaction == item.m_AdvancedReaction)
			m_PlayerInfo.m_iTotalAdvancedReactions++;
			else
			if (!(validReaction.m_fMoodRequirement <= 50))
			m_PlayerInfo.m_iTotalPassiveReactions++;
			else
			if (!(validReaction.m_fMoodRequirement >= 50))
			m_PlayerInfo.m_iTotalAgressiveReactions++;
			else
			m_PlayerInfo.m_iTotalNormalReactions++;
			// Only one of these counters rises: an item that is both appropriate and preferred
			// counts as appropriate, though both bonuses and both messages still apply.
			if (bAppropriateItem)
			m_PlayerInfo.m_iAppropriateItems++;
            else
            if (bPreferredItem) m_PlayerInfo.m_iPreferredItems++;
            // This read happens before SeeReaction records the reaction, so a first occurrence
            // stays false for the later messages and for ContinueReaction.
            m_bHasSeenReaction = m_PlayerInfo.HasSeenReaction(szReactionId);
            if (!m_bHasSeenReaction)
            {
                // RP multiplier: new advanced x5, new basic x3, repeated advanced x1.5, repeated
                // basic x1.
                if (validReaction == item.m_AdvancedReaction)
                fRPModifier *= 5f;
                else
                fRPModifier *= 3f;
				m_PlayerInfo.SeeReaction(szReactionId);
				if (validReaction == item.m_AdvancedReaction)
				m_PlayerInfo.m_iAdvancedReactions++;
				else
				if (!(validReaction.m_fMoodRequirement <= 50))
				m_PlayerInfo.m_iPassiveReactions++;
				else
				if (!(validReaction.m_fMoodRequirement >= 50))
				m_PlayerInfo.m_iAgressiveReactions++;
				else
				m_PlayerInfo.m_iNormalReactions++;
            }
            else if (validReaction == item.m_AdvancedReaction) fRPModifier *= 1.5f;
            if (bOveruse)
            {
                // Overuse quarters both the RP reward and the stat changes; e.g. reward 10 on a
                // repeated advanced reaction with technique modifier 1 gives 10*1.5*0.25 = 3.75,
                // rounded to 4 points.
                fRPModifier *= 0.25f;
                fModifier *= 0.25f;
            }
            fPrevMood = m_PlayerInfo.m_fMood;
            // Each stat changes by the reaction's modifier times 0.1, the technique modifier and
            // the item bonus, is clamped to 0..100 and passed through Maths.Round with a 0.01
            // step; e.g. a mood modifier of 20 with both modifiers at 1 adds 2, so mood 99 ends at
            // 100.
            float fMoodModifier = validReaction.m_fMoodModifier * 0.1f * GetTechniqueModifier(Technique_Mood) * fModifier;
            m_PlayerInfo.m_fMood = Maths.Round(Maths.Clamp(m_PlayerInfo.m_fMood + fMoodModifier, 0, 100), 0.01f);
            fPrevHumanity = m_PlayerInfo.m_fHumanity;
            float fHumanityModifier = validReaction.m_fHumanityModifier * 0.1f * GetTechniqueModifier(Technique_Humanity) * fModifier;
            m_PlayerInfo.m_fHumanity = Maths.Round(Maths.Clamp(m_PlayerInfo.m_fHumanity + fHumanityModifier, 0, 100), 0.01f);
            fPrevHunger = m_PlayerInfo.m_fHunger;
            float fHungerModifier = validReaction.m_fHungerModifier * 0.1f * GetTechniqueModifier(Technique_Hunger) * fModifier;
            m_PlayerInfo.m_fHunger = Maths.Round(Maths.Clamp(m_PlayerInfo.m_fHunger + fHungerModifier, 0, 100), 0.01f);
        }
        m_iReactionNextSection = iNextSection;
        // m_iActions only grows up to the current story level's goal; the level bound keeps the
        // ActionGoals lookup in range.
        if (m_PlayerInfo.m_iStoryLevel < NbStoryLevels)
        {
			int iGoalActions = RuntimeServices.UnboxInt32(ActionGoals[m_PlayerInfo.m_iStoryLevel]);
			if (m_PlayerInfo.m_iActions < iGoalActions)
			m_PlayerInfo.m_iActions++;
        }
        m_PlayerInfo.m_iTotalActions++;
        m_PlayerInfo.UseItem(item.m_szName);
        if (m_PlayerInfo.m_bShowingResults)
        {
            m_PlayerInfo.m_iReactionsShown++;
            UpdateShownReactions();
        }
        // The reward is limited to the remaining room below the technique-adjusted maximum; e.g.
        // max 100, points 95, reward 12 gives 5, and a room of zero or less gives 0.
        int iMaxPoints = Mathf.RoundToInt(MaxPoints * GetTechniqueModifier(Technique_MaxRP));
        int iCurrentPoints = m_PlayerInfo.m_iPoints;
        int iPointsReward = Mathf.RoundToInt(iItemReward * fRPModifier * GetTechniqueModifier(Technique_RewardModifier));
		iPointsReward = (int) Maths.Clamp(iMaxPoints - m_PlayerInfo.m_iPoints, 0, iPointsReward);
		if (iPointsReward > 0) {
		    m_PlayerInfo.m_iPoints += iPointsReward;
		    UpdatePointsDisplay();
		}
		if (bAdvancedReaction)
		AddUpdateMessage((m_bHasSeenReaction ? string.Empty : "New ") + "Advanced Reaction", m_bHasSeenReaction ? ColorGood : ColorVeryGood, m_AssetsDB.m_UpdatePositive);
		else AddUpdateMessage((m_bHasSeenReaction ? string.Empty : "New ") + "Basic Reaction", m_bHasSeenReaction ? ColorNeutral : ColorGood, m_AssetsDB.m_UpdateMessageSound);
		if (bAppropriateItem) AddUpdateMessage("Appropriate Item Bonus", ColorGood, m_AssetsDB.m_UpdatePositive);
		if (bPreferredItem) AddUpdateMessage("Preferred Item Bonus", ColorVeryGood, m_AssetsDB.m_UpdatePositive);
		if (bOveruse) AddUpdateMessage("Overuse Penalty", ColorVeryBad, m_AssetsDB.m_UpdateNegative);
		// Earned points come from the actual change in points, so the message and lifetime total
		// show the capped amount.
		float fPointsEarned = m_PlayerInfo.m_iPoints - iCurrentPoints;
		if (fPointsEarned != 0) {
		    AddUpdateMessage(RuntimeServices.op_Addition("Research Points: ", fPointsEarned), ColorNeutral, m_AssetsDB.m_UpdateMessageSound);
		    m_PlayerInfo.m_iTotalRPEarned = (int) (m_PlayerInfo.m_iTotalRPEarned + fPointsEarned);
		}
		// Shown on every reaction while at the cap, including the one that reaches it.
		if (m_PlayerInfo.m_iPoints >= iMaxPoints) AddUpdateMessage("Max RP Reached", ColorVeryBad, m_AssetsDB.m_UpdateNegative);
		// Each change is measured against the value before the update and rounded; only a nonzero
		// change is reported, labelled "minus" for a drop and "plus" for a rise.
		float fMoodChange = Maths.Round(m_PlayerInfo.m_fMood - fPrevMood, 0.01f);
		if (fMoodChange != 0) AddUpdateMessage(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Mood ", fMoodChange <= 0 ? "minus " : "plus "), Mathf.Abs(fMoodChange)), "%"), fMoodChange <= 0 ? ColorBad : ColorGood, m_AssetsDB.m_UpdateMessageSound);
		float fHumanityChange = Maths.Round(m_PlayerInfo.m_fHumanity - fPrevHumanity, 0.01f);
		if (fHumanityChange != 0) AddUpdateMessage(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Humanity ", fHumanityChange <= 0 ? "minus " : "plus "), Mathf.Abs(fHumanityChange)), "%"), fHumanityChange <= 0 ? ColorBad : ColorGood, m_AssetsDB.m_UpdateMessageSound);
		float fHungerChange = Maths.Round(m_PlayerInfo.m_fHunger - fPrevHunger, 0.01f);
		if (fHungerChange != 0) AddUpdateMessage(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Hunger ", fHungerChange <= 0 ? "minus " : "plus "), Mathf.Abs(fHungerChange)), "%"), fHungerChange <= 0 ? ColorBad : ColorGood, m_AssetsDB.m_UpdateMessageSound);
		// Playback is deferred: the animation and reaction are stored for ContinueReaction while
		// the reaction loading mode loads the item's assets, sounds and animations by item name.
		StopVoice();
		m_szDesiredAnim = anim;
		m_ValidReaction = validReaction;
		StartLoadingMode(LoadingMode_Reaction);
		LoadItemAssets(item.m_szName);
		LoadSoundContainer(item.m_szName);
		LoadAnimContainer(item.m_szName);
    }

    /// <summary>
    /// Frees memory and waits half a second before playing; a newly seen reaction is displayed and
    /// switches the mood music when its mood differs from the current one.
    /// </summary>
    public virtual System.Collections.IEnumerator ContinueReaction()
    {
        GC.Collect();
        UnloadUnusedAssets();
        yield return new WaitForSeconds(0.5f);
        if (!m_bHasSeenReaction)
        {
            m_bShowingNewReaction = true;
            DisplayNewReaction(m_ValidReaction);
            if (m_ActiveItem.CanPlayMusicForReaction(m_ValidReaction))
            {
                int iCurrentMusicMood = GetReactionMood(m_ValidReaction);
                if (iCurrentMusicMood != m_iMusicMood)
                {
                    StopMoodMusic(0.25f);
                    PlayMoodMusic(iCurrentMusicMood);
                }
            }
        }
        // Independent of the block above, music stops whenever the item cannot play music for this
        // reaction.
        if (!m_ActiveItem.CanPlayMusicForReaction(m_ValidReaction)) StopMoodMusic(0.25f);
        StopZombieVoice(0.25f);
        // With no reaction, a fixed default zoom is used.
        if (m_ValidReaction != null) SetZoom(m_ValidReaction.m_fZoomPosX, m_ValidReaction.m_fZoomPosY, m_ValidReaction.m_fZoomMagnitude); else SetZoom(0, 100, 1.2f);
        UnityScript.Lang.Array animData = GetAnimFromData(m_szDesiredAnim);
        m_Zombie.PlayAnimFromData(m_szDesiredAnim, animData);
        // Input is re-enabled only after the animation has started and the flash is triggered.
        m_UIManager.blockInput = false;
        DoFlash();
    }

    public virtual bool TestReaction(ZGReaction reaction, int iTarget)
    {
        // A reaction qualifies only for the matching target. A mood requirement above 50 is a
        // minimum and one below 50 a maximum, while exactly 50 sets no limit; e.g. requirement 70
        // rejects mood 65 and requirement 30 rejects mood 35. Hunger follows the same rule, a
        // positive humanity requirement is a minimum, and every listed prerequisite reaction must
        // have been seen.
        bool bCandidate = reaction.m_iTarget == iTarget;
        if (bCandidate)
        {
            bool bOK = true;
            if (!(reaction.m_fMoodRequirement <= 50) && m_PlayerInfo.m_fMood < reaction.m_fMoodRequirement || !(reaction.m_fMoodRequirement >= 50) && !(m_PlayerInfo.m_fMood <= reaction.m_fMoodRequirement)) bOK = false;
            if (bOK && reaction.m_fHumanityRequirement > 0 && !(m_PlayerInfo.m_fHumanity >= reaction.m_fHumanityRequirement)) bOK = false;
            if (bOK) if (!(reaction.m_fHungerRequirement <= 50) && m_PlayerInfo.m_fHunger < reaction.m_fHungerRequirement || !(reaction.m_fHungerRequirement >= 50) && !(m_PlayerInfo.m_fHunger <= reaction.m_fHungerRequirement)) bOK = false;
            if (bOK && reaction.m_ReactionRequirements != null)
                for (int i = 0; i < reaction.m_ReactionRequirements.length; i++)
                {
                    if (!m_PlayerInfo.HasSeenReaction((string)reaction.m_ReactionRequirements[i]))
                    {
                        bOK = false;
                        break;
                    }
                }
            return bOK;
        }
        return false;
    }

    public virtual void SetMode(int iMode)
    {
        m_iMode = iMode;
        // Room mode is on for every mode except zombie selection.
        SetRoomMode(iMode != Mode_SelectZombie);
        if (iMode == Mode_Play)
        {
            m_PreviousZombieButton.gameObject.SetActiveRecursively(false);
            m_NextZombieButton.gameObject.SetActiveRecursively(false);
            m_AcceptZombieButton.gameObject.SetActiveRecursively(false);
        }
        else if (iMode == Mode_Menu)
        {
            // The zombie moves by the same offset the scene had, keeping their relative height;
            // e.g. scene at 0, zombie at 2 and SceneMenuPosY -10 put the zombie at -8.
            float fZombieNewPosY = SceneMenuPosY + (m_fZombiePosY - m_fScenePosY);
            Vector3 newZombiePosition = m_ZombieContainer.position;
            newZombiePosition.y = fZombieNewPosY;
            m_ZombieContainer.position = newZombiePosition;
            Vector3 sceneNewPosition = m_Room.transform.position;
            sceneNewPosition.y = SceneMenuPosY;
            m_Room.transform.position = sceneNewPosition;
            m_bMenuSlidingDown = false;
        }
        else if (iMode == Mode_SelectZombie)
        {
            Vector3 newZombiePosition = m_ZombieContainer.position;
            newZombiePosition.y = m_fZombiePosY;
            m_ZombieContainer.position = newZombiePosition;
            // Entering selection resets the current zombie and clears queued update messages
            // before the load starts below.
            m_PlayerInfo.ResetZombie();
            ClearUpdateMessages();
        }
        // The selection buttons are hidden in every mode here; EndLoadSelectionZombie shows them
        // again only in selection mode once loading ends.
        m_PreviousZombieButton.gameObject.SetActiveRecursively(false);
        m_NextZombieButton.gameObject.SetActiveRecursively(false);
        m_AcceptZombieButton.gameObject.SetActiveRecursively(false);
        if (m_bRoomIsLab)
        {
            m_MenuBase.SetActiveRecursively(m_iMode == Mode_Menu);
            m_MenuUnderground1.SetActiveRecursively(m_iMode == Mode_Menu);
            m_MenuUnderground2.SetActiveRecursively(m_iMode == Mode_Menu);
            m_MenuUnderground2_2.SetActiveRecursively(m_iMode == Mode_Menu);
            m_MenuUnderground3.SetActiveRecursively(m_iMode == Mode_Menu);
            m_MenuUnderground4.SetActiveRecursively(m_iMode == Mode_Menu);
        }
        // Points are shown only in play mode with a zombie selected and outside the go-to-menu
        // section.
        m_Points.gameObject.SetActiveRecursively(m_iMode == Mode_Play && m_PlayerInfo.m_iZombie != -1 && !(m_iSection == Section_GoToMenu));
        m_ListMenu.gameObject.SetActiveRecursively(m_iMode == Mode_Play);
        m_ListWeapons.gameObject.SetActiveRecursively(m_iMode == Mode_Play);
        m_ListFood.gameObject.SetActiveRecursively(m_iMode == Mode_Play);
        m_ListObjects.gameObject.SetActiveRecursively(m_iMode == Mode_Play);
        m_ListResearch.gameObject.SetActiveRecursively(m_iMode == Mode_Play);
        m_ListResearchItems.gameObject.SetActiveRecursively(m_iMode == Mode_Play);
        m_ListResearchTechniques.gameObject.SetActiveRecursively(m_iMode == Mode_Play);
        m_ListData.gameObject.SetActiveRecursively(m_iMode == Mode_Play);
        m_ListDataLogs.gameObject.SetActiveRecursively(m_iMode == Mode_Play);
        m_ListDataTapes.gameObject.SetActiveRecursively(m_iMode == Mode_Play);
        m_ListDataNotes.gameObject.SetActiveRecursively(m_iMode == Mode_Play);
        m_BackToMenuButton.gameObject.SetActiveRecursively(m_iMode == Mode_Play);
        m_BackToWeaponsButton.gameObject.SetActiveRecursively(m_iMode == Mode_Play);
        m_BackToResearchButton.gameObject.SetActiveRecursively(m_iMode == Mode_Play);
        m_BackToDataButton.gameObject.SetActiveRecursively(m_iMode == Mode_Play);
        m_ResearchPanel.SetActiveRecursively(m_iMode == Mode_Play);
        m_SelectNewZombie.gameObject.SetActiveRecursively(m_iMode == Mode_Play);
        m_ShowingResults.gameObject.SetActiveRecursively(m_iMode == Mode_Play && m_PlayerInfo.m_bShowingResults);
        // The recorder is shown only in menu mode with no zombie selected; it is toggled only when
        // its state differs from the target state.
        bool bRecorderActive = m_iMode == Mode_Menu && m_PlayerInfo.m_iZombie == -1;
        if (bRecorderActive != m_Recorder.active) m_Recorder.SetActiveRecursively(bRecorderActive);
        m_RecorderBackButton.gameObject.SetActiveRecursively(true);
        m_Notepad.SetActiveRecursively(false);
        UpdateResearchLabels();
        // Zombie loading begins after the UI is set, and the loading label stays visible until the
        // load ends.
        if (iMode == Mode_SelectZombie)
        {
            m_LoadingLabel.SetActiveRecursively(true);
            StartLoadingMode(LoadingMode_SelectionZombie);
            LoadZombie(m_PlayerInfo.m_iZombie);
        }
    }

    /// <summary>
    /// Finishes the selection load: the zombie object is shown only when one is selected and it is
    /// neither dead nor incapacitated, its x position returns to the original value, and the three
    /// selection buttons show only if the mode is still zombie selection.
    /// </summary>
    public virtual void EndLoadSelectionZombie()
    {
        EndLoadZombie();
        PlayIdleAnimation();
        bool bZombieActive = m_PlayerInfo.m_iZombie != -1 && !IsZombieDead() && !IsZombieIncapacitated();
        if (bZombieActive != m_Zombie.gameObject.active) m_Zombie.gameObject.SetActiveRecursively(bZombieActive);
        Vector3 newZombiePosition = m_ZombieContainer.position;
        newZombiePosition.x = m_fOriginalZombiePosX;
        m_ZombieContainer.position = newZombiePosition;
        m_PreviousZombieButton.gameObject.SetActiveRecursively(m_iMode == Mode_SelectZombie);
        m_NextZombieButton.gameObject.SetActiveRecursively(m_iMode == Mode_SelectZombie);
        m_AcceptZombieButton.gameObject.SetActiveRecursively(m_iMode == Mode_SelectZombie);
    }
}
