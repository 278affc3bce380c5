/*
 * Covers the game's sound options and mixing, the body-part target buttons, zombie voice and
 * gendered text, a queued fading message box, the new-game confirmation dialog, item research
 * purchases, achievement paging, and tiered achievement checks. Most methods read or change the
 * shared m_PlayerInfo, and achievement rewards reach the screen through the message-box queue.
 * ShowLabMessageBox only appends an entry; UpdateMessageBox pops the oldest one, but only while
 * m_MessageBox is inactive. The iTween callbacks OnMessageBoxIn and OnMessageBoxGone then fade the
 * box out and deactivate it, so queued messages appear one at a time in order.
 * CompleteAchievement's completed flag makes each reward pay out once, however often the Check
 * methods are called.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class ZGGame : DTMonoBehaviour
{
    /// <summary>
    /// Each source's volume is a hard 0 or 1 from its option flag. The music flag drives the music
    /// source; the sound flag drives the SFX, zombie, storage and wind sources; the voice flag
    /// drives the voices source. UpdateSoundMixing only tweens sources whose flag is on, so a
    /// source muted here stays at 0.
    /// </summary>
    public virtual void ApplyOptions()
    {
        m_MusicSoundSource.volume = (!m_PlayerInfo.m_bMusic ? 0 : 1);
        m_SFXSoundSource.volume = (!m_PlayerInfo.m_bSound ? 0 : 1);
        m_ZombieVoice.volume = (!m_PlayerInfo.m_bSound ? 0 : 1);
        m_MenuZombieSoundSource.volume = (!m_PlayerInfo.m_bSound ? 0 : 1);
        m_StorageZombieSoundA.volume = (!m_PlayerInfo.m_bSound ? 0 : 1);
        m_StorageZombieSoundB.volume = (!m_PlayerInfo.m_bSound ? 0 : 1);
        m_StorageZombieSoundC.volume = (!m_PlayerInfo.m_bSound ? 0 : 1);
        m_AssetsDB.m_WindSoundSource.volume = (!m_PlayerInfo.m_bSound ? 0 : 1);
        m_VoicesSoundSource.volume = (!m_PlayerInfo.m_bVoice ? 0 : 1);
    }

    public virtual void SavePlayerInfo()
    {
        m_PlayerInfo.SavePlayerInfo();
    }

    /// <summary>
    /// All eight target handlers follow one pattern: play the button click, then hand their own
    /// Target_ constant to TryUseWeapon.
    /// </summary>
    public virtual void OnHeadTarget()
    {
        PlaySFXSound(m_AssetsDB.m_ButtonSound);
        TryUseWeapon(Target_Head);
    }

    public virtual void OnTorsoTarget()
    {
        PlaySFXSound(m_AssetsDB.m_ButtonSound);
        TryUseWeapon(Target_Torso);
    }

    public virtual void OnLeftArmTarget()
    {
        PlaySFXSound(m_AssetsDB.m_ButtonSound);
        TryUseWeapon(Target_LeftArm);
    }

    public virtual void OnRightArmTarget()
    {
        PlaySFXSound(m_AssetsDB.m_ButtonSound);
        TryUseWeapon(Target_RightArm);
    }

    public virtual void OnLeftLegTarget()
    {
        PlaySFXSound(m_AssetsDB.m_ButtonSound);
        TryUseWeapon(Target_LeftLeg);
    }

    public virtual void OnRightLegTarget()
    {
        PlaySFXSound(m_AssetsDB.m_ButtonSound);
        TryUseWeapon(Target_RightLeg);
    }

    public virtual void OnLegsTarget()
    {
        PlaySFXSound(m_AssetsDB.m_ButtonSound);
        TryUseWeapon(Target_Legs);
    }

    public virtual void OnGroundTarget()
    {
        PlaySFXSound(m_AssetsDB.m_ButtonSound);
        TryUseWeapon(Target_Ground);
    }

    /// <summary>
    /// The target is stored in m_iActiveWeaponTarget before the coroutine starts, so anything
    /// reading that field while TryReactToItem runs sees this target. The coroutine receives the
    /// current m_ActiveWeapon and Section_Weapons, so these buttons always react with the active
    /// weapon.
    /// </summary>
    public virtual void TryUseWeapon(int iTarget)
    {
        m_iActiveWeaponTarget = iTarget;
        StartCoroutine_Auto(TryReactToItem(m_ActiveWeapon, iTarget, Section_Weapons));
    }

    public virtual void PlayItemSound(UnityEngine.AudioClip sound)
    {
        m_SFXSoundSource.PlayOneShot(sound);
    }

    /// <summary>
    /// Cycles through the array round-robin using m_iSoundIndex. That index is shared by every
    /// array passed here, so it resets whenever it has run past the current array's length.
    /// Example: the index is 3 and a two-clip array is passed, so it resets to 0, plays clip 0 and
    /// leaves the index at 1. An empty array resets the index to 0 and then indexing sounds[0]
    /// throws.
    /// </summary>
    public virtual void PlaySFXSound(UnityEngine.AudioClip[] sounds)
    {
        if (m_iSoundIndex >= sounds.Length)
        {
            m_iSoundIndex = 0;
        }

        PlaySFXSound(sounds[m_iSoundIndex++], 0);
    }

    public virtual void PlaySFXSound(UnityEngine.AudioClip sound)
    {
        PlaySFXSound(sound, 0);
    }

    /// <summary>
    /// PlayOneShot layers the clip on the shared SFX source without replacing its assigned clip, so
    /// rapid clicks overlap instead of cutting each other off.
    /// </summary>
    public virtual void PlaySFXSound(UnityEngine.AudioClip sound, float fFade)
    {
        m_SFXSoundSource.PlayOneShot(sound);
    }

    /// <summary>
    /// loop is set before Play so this playback uses the requested looping mode, whatever the
    /// source was left with before.
    /// </summary>
    public virtual void PlaySFXSoundSource(UnityEngine.AudioSource sound, float fFade, bool bLoop)
    {
        sound.loop = bLoop;
        sound.Play();
    }

    public virtual void StopSFXSoundSource(UnityEngine.AudioSource sound, float fFade)
    {
        sound.Stop();
    }

    /// <summary>
    /// Returns false when m_iZombie is 2, 4, 5, 7 or 9, and true for every other value. Each step
    /// runs only while bMale is still true, so the chain acts as one AND. Example: m_iZombie 5
    /// passes the first two checks and turns false at the third, then stays false.
    /// </summary>
    public virtual bool IsZombieMale()
    {
        bool bMale = (m_PlayerInfo.m_iZombie != 2);
        if (bMale)
        {
            bMale = (m_PlayerInfo.m_iZombie != 4);
        }

        if (bMale)
        {
            bMale = (m_PlayerInfo.m_iZombie != 5);
        }

        if (bMale)
        {
            bMale = (m_PlayerInfo.m_iZombie != 7);
        }

        if (bMale)
        {
            bMale = (m_PlayerInfo.m_iZombie != 9);
        }

        return bMale;
    }

    /// <summary>
    /// Plays nothing while the zombie object is inactive, in menu mode, or while going to the menu.
    /// Otherwise a new line starts only if the voice source is silent, unless bForce interrupts the
    /// current one. It is stopped before the clip is swapped so the new clip starts from the
    /// beginning.
    /// </summary>
    public virtual void PlayZombieVoice(UnityEngine.AudioClip sound, bool bForce)
    {
        if (!m_Zombie.gameObject.active || m_iMode == Mode_Menu || m_iSection == Section_GoToMenu)
        {
            return;
        }

        if (!m_ZombieVoice.isPlaying || bForce)
        {
            StopZombieVoice(0);
            m_ZombieVoice.clip = sound;
            m_ZombieVoice.Play();
        }
    }

    public virtual void StopZombieVoice(float fFade)
    {
        m_ZombieVoice.Stop();
    }

    /// <summary>
    /// Silences the zombie voice source when a voice line has ended.
    /// </summary>
    public virtual void OnZombieVoiceEnded()
    {
        StopZombieVoice(0);
    }

    /// <summary>
    /// Replaces the [HE], [HIS] and [HIM] placeholders with pronouns chosen by IsZombieMale.
    /// Example: "[HE] bites [HIS] arm" becomes "she bites her arm" when m_iZombie is 2. Replace is
    /// ordinal and case-sensitive, so "[he]" is left untouched.
    /// </summary>
    public virtual string FixStringForGender(string szString)
    {
        string szFixedString = szString;
        bool bMaleZombie = IsZombieMale();
        szFixedString = szFixedString.Replace("[HE]", (!bMaleZombie ? "she" : "he"));
        szFixedString = szFixedString.Replace("[HIS]", (!bMaleZombie ? "her" : "his"));
        szFixedString = szFixedString.Replace("[HIM]", (!bMaleZombie ? "her" : "him"));
        return szFixedString;
    }

    /// <summary>
    /// Returns the running total of ReactionGoals from index 0 through iLevel inclusive. Example:
    /// goals 5, 10, 20 and iLevel 1 give 15. A negative iLevel skips the loop and returns 0.
    /// </summary>
    public virtual int GetReactionGoal(int iLevel)
    {
        int iReactionGoal = 0;
        for (int iLv = 0; iLv <= iLevel; iLv++)
        {
            iReactionGoal += Boo.Lang.Runtime.RuntimeServices.UnboxInt32(ReactionGoals[iLv]);
        }

        return iReactionGoal;
    }

    /// <summary>
    /// Requires the item to be at MaxItemResearchLevel and every one of its reactions to have been
    /// seen. Seen reactions are looked up by the id "itemName_reactionName". An item at max level
    /// with no reactions returns true.
    /// </summary>
    public virtual bool CanTriggerAdvancedReaction(ZGItem item)
    {
        if (m_PlayerInfo.GetItemLevel(item.m_szName) < MaxItemResearchLevel)
        {
            return false;
        }

        for (int r = 0; r < item.m_Reactions.length; r++)
        {
            ZGReaction reaction = ((ZGReaction)(item.m_Reactions[r]));
            string szReactionId = item.m_szName + "_" + reaction.m_szName;
            if (!m_PlayerInfo.HasSeenReaction(szReactionId))
            {
                return false;
            }
        }

        return true;
    }

    public virtual void UpdateSoundMixing()
    {
        // Music, SFX and zombie voice duck to 0.25 while either voice source is playing, and
        // return to 1 otherwise.
        float fVolume = ((!m_VoicesSoundSource.isPlaying && !m_CrucialVoicesSoundSource.isPlaying)
                ? 1
                : 0.25f);
        // m_fTargetMixVolume remembers the last target, so a tween starts only when the target
        // changes rather than restarting on every call.
        if (fVolume != m_fTargetMixVolume)
        {
            m_fTargetMixVolume = fVolume;
            if (m_PlayerInfo.m_bMusic)
            {
                // iTween.AudioTo takes volume, pitch and time, so this fades to fVolume at normal
                // pitch over 0.25 seconds.
                iTween.AudioTo(m_MusicSoundSource.gameObject, fVolume, 1, 0.25f);
            }

            if (m_PlayerInfo.m_bSound)
            {
                iTween.AudioTo(m_SFXSoundSource.gameObject, fVolume, 1, 0.25f);
                iTween.AudioTo(m_ZombieVoice.gameObject, fVolume, 1, 0.25f);
            }
        }
    }

    /// <summary>
    /// Shows the oldest queued message only while the box is inactive. The box stays active through
    /// fade-in, hold and fade-out, so the next entry waits until OnMessageBoxGone hides it.
    /// </summary>
    public virtual void UpdateMessageBox(float fDeltaTime)
    {
        if (m_MessageBoxes.length > 0 && !m_MessageBox.active)
        {
            ZGMessageBoxInfo msgbox = m_MessageBoxes[0] as ZGMessageBoxInfo;
            GetSpriteText(m_MessageBox, "Title").Text = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(msgbox.m_szTitle, typeof(string)));
            GetSpriteText(m_MessageBox, "Message").Text = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(msgbox.m_szMessage, typeof(string)));
            GetSpriteText(m_MessageBox, "Points").Text =
                ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(msgbox.m_szPoints, typeof(string)));
            m_MessageBox.SetActiveRecursively(true);
            // Color is a struct, so each text's colour is copied, its alpha zeroed and the copy
            // written back. This makes every text start invisible for the fade-in that follows.
            Color titleColor = GetSpriteText(m_MessageBox, "Title").renderer.material.color;
            titleColor.a = 0;
            GetSpriteText(m_MessageBox, "Title").renderer.material.color = titleColor;
            Color messageColor = GetSpriteText(m_MessageBox, "Message").renderer.material.color;
            messageColor.a = 0;
            GetSpriteText(m_MessageBox, "Message").renderer.material.color = messageColor;
            Color pointsColor = GetSpriteText(m_MessageBox, "Points").renderer.material.color;
            pointsColor.a = 0;
            GetSpriteText(m_MessageBox, "Points").renderer.material.color = pointsColor;
            // The entry is removed only after its texts are copied into the box, keeping the queue
            // first-in first-out.
            m_MessageBoxes.RemoveAt(0);
            PlaySFXSound(m_AssetsDB.m_MessageBoxSound);
            // m_TweenParams is one shared table reused for every tween. Clearing it drops keys
            // from the previous tween, such as the "delay" set in OnMessageBoxIn, which would
            // otherwise hold up this fade-in.
            m_TweenParams.Clear();
            m_TweenParams["time"] = 0.25f;
            m_TweenParams["alpha"] = 1;
            m_TweenParams["easetype"] = iTween.EaseType.easeOutQuart;
            m_TweenParams["oncomplete"] = "OnMessageBoxIn";
            m_TweenParams["oncompletetarget"] = gameObject;
            iTween.FadeTo(m_MessageBox, m_TweenParams);
        }
    }

    /// <summary>
    /// Runs when the 0.25-second fade-in ends. It holds the box for 1 second, then fades alpha to 0
    /// over 3 seconds, so each message is visible about 4.25 seconds in all.
    /// </summary>
    public virtual void OnMessageBoxIn()
    {
        m_TweenParams.Clear();
        m_TweenParams["time"] = 3;
        m_TweenParams["delay"] = 1;
        m_TweenParams["alpha"] = 0;
        m_TweenParams["easetype"] = iTween.EaseType.easeInQuart;
        m_TweenParams["oncomplete"] = "OnMessageBoxGone";
        m_TweenParams["oncompletetarget"] = gameObject;
        iTween.FadeTo(m_MessageBox, m_TweenParams);
    }

    public virtual void OnMessageBoxGone()
    {
        // Deactivating the box is the signal that lets UpdateMessageBox show the next queued
        // message.
        m_MessageBox.SetActiveRecursively(false);
    }

    /// <summary>
    /// Only queues the message; it appears when UpdateMessageBox next finds the box inactive.
    /// </summary>
    public virtual void ShowLabMessageBox(string szTitle, string szMessage, string szPoints)
    {
        ZGMessageBoxInfo msgbox = new ZGMessageBoxInfo();
        msgbox.m_szTitle = szTitle;
        msgbox.m_szMessage = szMessage;
        msgbox.m_szPoints = szPoints;
        m_MessageBoxes.Add(msgbox);
    }

    public virtual void ShowConfirmation(int iItem)
    {
        // The item is remembered so OnConfirmationYes knows which action was confirmed. Only
        // Confirmation_NewGame sets the title and message; any other value keeps whatever text the
        // dialog already holds.
        m_iConfirmedItem = iItem;
        if (m_iConfirmedItem == Confirmation_NewGame)
        {
            GetSpriteText(m_ConfirmationDialog, "Title").Text = "New Game";
            GetSpriteText(m_ConfirmationDialog, "ConfirmationMessage").Text =
                ("Are you sure you want to\nstart a new game?\nAll your progress will be lost.");
        }

        m_ConfirmationDialog.SetActiveRecursively(true);
        // The buttons are pointed at this script only while the dialog is shown, and
        // HideConfirmation clears them again.
        GetActionButton(m_ConfirmationDialog, "YesButton").scriptWithMethodToInvoke = this;
        GetActionButton(m_ConfirmationDialog, "NoButton").scriptWithMethodToInvoke = this;
        DoFlash(1, 0.5f);
    }

    public virtual void HideConfirmation()
    {
        m_ConfirmationDialog.SetActiveRecursively(false);
        GetActionButton(m_ConfirmationDialog, "YesButton").scriptWithMethodToInvoke = null;
        GetActionButton(m_ConfirmationDialog, "NoButton").scriptWithMethodToInvoke = null;
    }

    /// <summary>
    /// StartNewGame runs before the click sound plays and the dialog hides.
    /// </summary>
    public virtual void OnConfirmationYes()
    {
        if (m_iConfirmedItem == Confirmation_NewGame)
        {
            StartNewGame();
        }

        PlaySFXSound(m_AssetsDB.m_ButtonSound);
        HideConfirmation();
    }

    public virtual void OnConfirmationNo()
    {
        PlaySFXSound(m_AssetsDB.m_ButtonSound);
        HideConfirmation();
    }

    /// <summary>
    /// The tab index is set before UpdateItemDetails is called. The three handlers use 0, 1 and 2
    /// for the info, basic and advanced tabs.
    /// </summary>
    public virtual void OnItemDetailsInfo()
    {
        m_iItemDetailsSection = 0;
        PlayWritingSound();
        UpdateItemDetails();
    }

    public virtual void OnItemDetailsBasic()
    {
        m_iItemDetailsSection = 1;
        PlayWritingSound();
        UpdateItemDetails();
    }

    public virtual void OnItemDetailsAdvanced()
    {
        m_iItemDetailsSection = 2;
        PlayWritingSound();
        UpdateItemDetails();
    }

    public virtual void OnItemDetailsResearch()
    {
        // The base cost is scaled by the research-cost technique modifier and rounded. Example:
        // 200 × 0.75 gives 150. Mathf.RoundToInt sends exact halves to the even integer, so 100.5
        // becomes 100.
        int iItemCost =
            Mathf.RoundToInt(GetItemResearchCost(m_DetailedItem) * GetTechniqueModifier(Technique_ResearchCost));
        // Research is allowed when points exactly equal the cost.
        if (iItemCost <= m_PlayerInfo.m_iPoints)
        {
            // The points are deducted and saved, and the item name and paid cost are recorded, all
            // before StartResearch runs. The record uses m_szName, while StartResearch receives
            // m_szActualName.
            m_PlayerInfo.m_iPoints -= iItemCost;
            SavePlayerInfo();
            UpdatePointsDisplay();
            m_PlayerInfo.m_szResearchedItem = m_DetailedItem.m_szName;
            m_PlayerInfo.m_iResearchCost = iItemCost;
            StartResearch(ResearchType_Item, m_DetailedItem.m_szActualName);
        }
        else
        {
            // When points fall short, it plays error feedback and passes the cost to
            // TryDisplayMaxRPMessage.
            PlayErrorSound();
            PlayNotEnoughPointsVoice();
            TryDisplayMaxRPMessage(iItemCost);
        }
    }

    public virtual void OnAchievementsPrevious()
    {
        // On page 0 this does nothing, so no sound plays and nothing is redrawn.
        if (m_iAchievementPage > 0)
        {
            m_iAchievementPage = Mathf.Max(m_iAchievementPage - 1, 0);
            PlayWritingSound();
            UpdateAchievements();
        }
    }

    public virtual void OnAchievementsNext()
    {
        // Moves forward only while a later page exists. With zero pages the test is 0 < -1, so
        // this does nothing.
        if (m_iAchievementPage < m_iNbAchievementPages - 1)
        {
            m_iAchievementPage = Mathf.Min(m_iAchievementPage + 1, m_iNbAchievementPages - 1);
            PlayWritingSound();
            UpdateAchievements();
        }
    }

    public virtual void OnCancelResearch()
    {
        CancelResearch();
    }

    public virtual void OnReviewResearch()
    {
        ReviewResearch();
    }

    /// <summary>
    /// The completed flag makes each achievement pay once. Its hint is queued as a message box, and
    /// the reward goes into the points display and the stored points. op_Addition joins the int and
    /// text, for example 50 becomes "50 RP".
    /// </summary>
    public virtual void CompleteAchievement(int iAchievement)
    {
        if (!Boo.Lang.Runtime.RuntimeServices.ToBool(m_PlayerInfo.m_completedAchievements[iAchievement]))
        {
            int iReward = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(ZGAchievement.m_Rewards[iAchievement]);
            ShowLabMessageBox("Achievement", ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(ZGAchievement.m_Hints[iAchievement], typeof(string))), Boo.Lang.Runtime.RuntimeServices.op_Addition(iReward, " RP"));
            m_PlayerInfo.m_iPoints += iReward;
            UpdatePointsDisplay();
            m_PlayerInfo.m_completedAchievements[iAchievement] = true;
        }
    }

    /// <summary>
    /// Each counter is tested against three tier thresholds independently, so one call can award
    /// several tiers at once, each queuing its own message box. Example: a total action count past
    /// the tier-2 threshold but below tier 3 awards tiers 1 and 2. Tiers already awarded are
    /// skipped by CompleteAchievement.
    /// </summary>
    public virtual void CheckReactionAchievements()
    {
        if (m_PlayerInfo.m_iTotalActions >= ZGAchievement.Actions1Count)
        {
            CompleteAchievement(ZGAchievement.Actions1);
        }

        if (m_PlayerInfo.m_iTotalActions >= ZGAchievement.Actions2Count)
        {
            CompleteAchievement(ZGAchievement.Actions2);
        }

        if (m_PlayerInfo.m_iTotalActions >= ZGAchievement.Actions3Count)
        {
            CompleteAchievement(ZGAchievement.Actions3);
        }

        if (m_PlayerInfo.m_iAgressiveReactions >= ZGAchievement.AgressiveReactions1Count)
        {
            CompleteAchievement(ZGAchievement.AgressiveReactions1);
        }

        if (m_PlayerInfo.m_iAgressiveReactions >= ZGAchievement.AgressiveReactions2Count)
        {
            CompleteAchievement(ZGAchievement.AgressiveReactions2);
        }

        if (m_PlayerInfo.m_iAgressiveReactions >= ZGAchievement.AgressiveReactions3Count)
        {
            CompleteAchievement(ZGAchievement.AgressiveReactions3);
        }

        if (m_PlayerInfo.m_iNormalReactions >= ZGAchievement.NeutralReactions1Count)
        {
            CompleteAchievement(ZGAchievement.NeutralReactions1);
        }

        if (m_PlayerInfo.m_iNormalReactions >= ZGAchievement.NeutralReactions2Count)
        {
            CompleteAchievement(ZGAchievement.NeutralReactions2);
        }

        if (m_PlayerInfo.m_iNormalReactions >= ZGAchievement.NeutralReactions3Count)
        {
            CompleteAchievement(ZGAchievement.NeutralReactions3);
        }

        if (m_PlayerInfo.m_iPassiveReactions >= ZGAchievement.PassiveReactions1Count)
        {
            CompleteAchievement(ZGAchievement.PassiveReactions1);
        }

        if (m_PlayerInfo.m_iPassiveReactions >= ZGAchievement.PassiveReactions2Count)
        {
            CompleteAchievement(ZGAchievement.PassiveReactions2);
        }

        if (m_PlayerInfo.m_iPassiveReactions >= ZGAchievement.PassiveReactions3Count)
        {
            CompleteAchievement(ZGAchievement.PassiveReactions3);
        }

        if (m_PlayerInfo.m_iAdvancedReactions >= ZGAchievement.AdvancedReactions1Count)
        {
            CompleteAchievement(ZGAchievement.AdvancedReactions1);
        }

        if (m_PlayerInfo.m_iAdvancedReactions >= ZGAchievement.AdvancedReactions2Count)
        {
            CompleteAchievement(ZGAchievement.AdvancedReactions2);
        }

        if (m_PlayerInfo.m_iAdvancedReactions >= ZGAchievement.AdvancedReactions3Count)
        {
            CompleteAchievement(ZGAchievement.AdvancedReactions3);
        }

        if (m_PlayerInfo.m_iAppropriateItems >= ZGAchievement.AppropriateItems1Count)
        {
            CompleteAchievement(ZGAchievement.AppropriateItems1);
        }

        if (m_PlayerInfo.m_iAppropriateItems >= ZGAchievement.AppropriateItems2Count)
        {
            CompleteAchievement(ZGAchievement.AppropriateItems2);
        }

        if (m_PlayerInfo.m_iAppropriateItems >= ZGAchievement.AppropriateItems3Count)
        {
            CompleteAchievement(ZGAchievement.AppropriateItems3);
        }

        if (m_PlayerInfo.m_iPreferredItems >= ZGAchievement.PreferredItems1Count)
        {
            CompleteAchievement(ZGAchievement.PreferredItems1);
        }

        if (m_PlayerInfo.m_iPreferredItems >= ZGAchievement.PreferredItems2Count)
        {
            CompleteAchievement(ZGAchievement.PreferredItems2);
        }

        if (m_PlayerInfo.m_iPreferredItems >= ZGAchievement.PreferredItems3Count)
        {
            CompleteAchievement(ZGAchievement.PreferredItems3);
        }

        // Food is tracked as a fractional pound count, so this compares a float against the
        // threshold.
        if (m_PlayerInfo.m_fPoundsOfFoodFed >= ZGAchievement.FeedPounds1Count)
        {
            CompleteAchievement(ZGAchievement.FeedPounds1);
        }

        if (m_PlayerInfo.m_fPoundsOfFoodFed >= ZGAchievement.FeedPounds2Count)
        {
            CompleteAchievement(ZGAchievement.FeedPounds2);
        }

        if (m_PlayerInfo.m_fPoundsOfFoodFed >= ZGAchievement.FeedPounds3Count)
        {
            CompleteAchievement(ZGAchievement.FeedPounds3);
        }

        if (m_PlayerInfo.m_iAnimalsKilled >= ZGAchievement.KillAnimals1Count)
        {
            CompleteAchievement(ZGAchievement.KillAnimals1);
        }

        if (m_PlayerInfo.m_iAnimalsKilled >= ZGAchievement.KillAnimals2Count)
        {
            CompleteAchievement(ZGAchievement.KillAnimals2);
        }

        if (m_PlayerInfo.m_iAnimalsKilled >= ZGAchievement.KillAnimals3Count)
        {
            CompleteAchievement(ZGAchievement.KillAnimals3);
        }

        if (m_PlayerInfo.m_iCutLimbs >= ZGAchievement.CutLimbs1Count)
        {
            CompleteAchievement(ZGAchievement.CutLimbs1);
        }

        if (m_PlayerInfo.m_iCutLimbs >= ZGAchievement.CutLimbs2Count)
        {
            CompleteAchievement(ZGAchievement.CutLimbs2);
        }

        if (m_PlayerInfo.m_iCutLimbs >= ZGAchievement.CutLimbs3Count)
        {
            CompleteAchievement(ZGAchievement.CutLimbs3);
        }

        // For the set-based achievements the completed flag is tested first. && short-circuits, so
        // the scan over all items or kill types stops running once the achievement is earned.
        if (!Boo.Lang.Runtime.RuntimeServices.ToBool(m_PlayerInfo.m_completedAchievements[ZGAchievement.TryAllWeapons]) && AreAllWeaponsTried())
        {
            CompleteAchievement(ZGAchievement.TryAllWeapons);
        }

        if (!Boo.Lang.Runtime.RuntimeServices.ToBool(m_PlayerInfo.m_completedAchievements[ZGAchievement.TryAllFood]) && AreAllFoodTried())
        {
            CompleteAchievement(ZGAchievement.TryAllFood);
        }

        if (!Boo.Lang.Runtime.RuntimeServices.ToBool(m_PlayerInfo.m_completedAchievements[ZGAchievement.TryAllObjects]) && AreAllObjectsTried())
        {
            CompleteAchievement(ZGAchievement.TryAllObjects);
        }

        if (!Boo.Lang.Runtime.RuntimeServices.ToBool(m_PlayerInfo.m_completedAchievements[ZGAchievement.FullyDamageZombie]) && IsSpecimenFullyDamaged())
        {
            CompleteAchievement(ZGAchievement.FullyDamageZombie);
        }

        if (!Boo.Lang.Runtime.RuntimeServices.ToBool(m_PlayerInfo.m_completedAchievements[ZGAchievement.AllBreakJawTypes]) && AreAllBreakJawTypesSeen())
        {
            CompleteAchievement(ZGAchievement.AllBreakJawTypes);
        }

        if (m_PlayerInfo.m_iBulletsShot >= ZGAchievement.TriggerHappyCount)
        {
            CompleteAchievement(ZGAchievement.TriggerHappy);
        }
    }

    public virtual void CheckResearchAchievements()
    {
        int iFullResearchedItems = 0;
        // Every item in m_AllItems is scanned on each call to count those at exactly
        // MaxItemResearchLevel. That count feeds the three research tiers below.
        for (int i = 0; i < m_AllItems.length; i++)
        {
            ZGItem item = m_AllItems[i] as ZGItem;
            if (m_PlayerInfo.GetItemLevel(item.m_szName) == MaxItemResearchLevel)
            {
                iFullResearchedItems++;
            }
        }

        if (iFullResearchedItems >= ZGAchievement.FullResearchItems1Count)
        {
            CompleteAchievement(ZGAchievement.FullResearchItems1);
        }

        if (iFullResearchedItems >= ZGAchievement.FullResearchItems2Count)
        {
            CompleteAchievement(ZGAchievement.FullResearchItems2);
        }

        if (iFullResearchedItems >= ZGAchievement.FullResearchItems3Count)
        {
            CompleteAchievement(ZGAchievement.FullResearchItems3);
        }

        if (m_PlayerInfo.m_iFullResearchSpecimens >= ZGAchievement.FullResearchSpecimens1Count)
        {
            CompleteAchievement(ZGAchievement.FullResearchSpecimens1);
        }

        if (m_PlayerInfo.m_iFullResearchSpecimens >= ZGAchievement.FullResearchSpecimens2Count)
        {
            CompleteAchievement(ZGAchievement.FullResearchSpecimens2);
        }

        if (m_PlayerInfo.m_iFullResearchSpecimens >= ZGAchievement.FullResearchSpecimens3Count)
        {
            CompleteAchievement(ZGAchievement.FullResearchSpecimens3);
        }

        if (!Boo.Lang.Runtime.RuntimeServices.ToBool(m_PlayerInfo.m_completedAchievements[ZGAchievement.ResearchAllTechniques]) && AreAllTechniquesResearched())
        {
            CompleteAchievement(ZGAchievement.ResearchAllTechniques);
        }
    }

    public virtual void CheckTerminationAchievements()
    {
        if (m_PlayerInfo.m_iSpecimensTerminated >= ZGAchievement.KillZombies1Count)
        {
            CompleteAchievement(ZGAchievement.KillZombies1);
        }

        if (m_PlayerInfo.m_iSpecimensTerminated >= ZGAchievement.KillZombies2Count)
        {
            CompleteAchievement(ZGAchievement.KillZombies2);
        }

        if (m_PlayerInfo.m_iSpecimensTerminated >= ZGAchievement.KillZombies3Count)
        {
            CompleteAchievement(ZGAchievement.KillZombies3);
        }

        // The kill-type scan runs only until AllKillTypes is earned.
        if (!Boo.Lang.Runtime.RuntimeServices.ToBool(m_PlayerInfo.m_completedAchievements[ZGAchievement.AllKillTypes]) && AreAllKillTypesSeen())
        {
            CompleteAchievement(ZGAchievement.AllKillTypes);
        }
    }

    public virtual void CheckCompletionAchievements()
    {
        if (!Boo.Lang.Runtime.RuntimeServices.ToBool(m_PlayerInfo.m_completedAchievements[ZGAchievement.CompleteGame]))
        {
            // GetCompletion of 1 or more counts as full completion.
            if (GetCompletion() >= 1)
            {
                CompleteAchievement(ZGAchievement.CompleteGame);
            }
        }
    }

    public virtual bool AreAllWeaponsTried()
    {
        return AreAllItemsUsed(AllWeapons);
    }

    public virtual bool AreAllFoodTried()
    {
        return AreAllItemsUsed(AllFood);
    }

    public virtual bool AreAllObjectsTried()
    {
        return AreAllItemsUsed(AllObjects);
    }

    /// <summary>
    /// True only when every name in the list is marked used. The first unused one returns false,
    /// and an empty list returns true. Elements are coerced to strings before lookup.
    /// </summary>
    public virtual bool AreAllItemsUsed(UnityScript.Lang.Array triedItems)
    {
        for (int i = 0; i < triedItems.length; i++)
        {
            string szItem = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(triedItems[i], typeof(string)));
            if (!m_PlayerInfo.IsItemUsed(szItem))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Every technique index from 0 to Technique_Max − 1 must have a stored level of at least 1.
    /// </summary>
    public virtual bool AreAllTechniquesResearched()
    {
        for (int i = 0; i < Technique_Max; i++)
        {
            int iTechnique = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(m_PlayerInfo.m_Techniques[i]);
            if (iTechnique < 1)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Reads the damage state through ZGPlayerInfo.GetInstance(). It requires head, arm and leg
    /// health above zero, a set count of hits of each kind per body part, and jaw health exactly 0.
    /// Most hit kinds need 3. Machine-gun bursts need 1 on each limb but 3 on the torso, and the
    /// shotgun needs 1 on the torso. Arms pool bullets and rifle shots into one count, while legs
    /// and torso count them separately. The first unmet requirement leaves the result false.
    /// </summary>
    public virtual bool IsSpecimenFullyDamaged()
    {
        bool bFullyDamaged = (ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iHealth > 0);

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iHealth > 0);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iHealth > 0);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iHealth > 0);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iHealth > 0);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iNails >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_HeadDamageInfo.m_iSlashes >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iArrows >= 3);
        }

        if (bFullyDamaged)
        {
            // Example for the arm's pooled count: 2 bullets plus 1 rifle shot gives 3, which
            // passes.
            bFullyDamaged =
                    (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iBullets +
                     ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iRifleShots >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iMGBursts >= 1);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iNails >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_LeftArmDamageInfo.m_iSlashes >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iArrows >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged =
                    (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iBullets +
                     ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iRifleShots >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iMGBursts >= 1);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iNails >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_RightArmDamageInfo.m_iSlashes >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iArrows >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iBullets >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iMGBursts >= 1);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iNails >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iSlashes >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_LeftLegDamageInfo.m_iRifleShots >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iArrows >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iBullets >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iMGBursts >= 1);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iNails >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iSlashes >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_RightLegDamageInfo.m_iRifleShots >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iShotgunShots >= 1);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iArrows >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iBullets >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iMGBursts >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iRifleShots >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iNails >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_TorsoDamageInfo.m_iSlashes >= 3);
        }

        if (bFullyDamaged)
        {
            bFullyDamaged = (ZGPlayerInfo.GetInstance().m_JawDamageInfo.m_iHealth == 0);
        }

        return bFullyDamaged;
    }

    /// <summary>
    /// True only when every entry in AllKillTypes has been seen. An empty list returns true.
    /// </summary>
    public virtual bool AreAllKillTypesSeen()
    {
        for (int i = 0; i < AllKillTypes.length; i++)
        {
            string szKillType = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(AllKillTypes[i], typeof(string)));
            if (!m_PlayerInfo.HasSeenKillType(szKillType))
            {
                return false;
            }
        }

        return true;
    }
}
