/*
 * Runs the lab screen's ongoing behaviour: picking and playing idle animations by mood, finishing
 * loading modes once their downloads are done, mood music with random silent gaps, research start
 * and cancel, a fading screen flash, recorder and story voice playback, the zombie-selection
 * carousel, camera zoom, and one-time voice alerts when specimen stats cross thresholds. Loading
 * works by StartLoadingMode recording a mode that UpdateLoadingMode keeps polling until the
 * matching WWW requests finish, then resets the mode and continues. A carousel step chains
 * SlideZombieSelection, OnZombieSelectionHalfSlideDone, the NextZombie loading mode,
 * EndLoadNextZombie and OnZombieSelectionSlideDone. Voices share one source whose clip is cleared
 * by a named timer coroutine, and changed player info is persisted with SavePlayerInfo.
 */
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class ZGGame : DTMonoBehaviour
{
    /// <summary>
    /// Stores the chosen animation name in m_szBasicAnim and plays it on m_Zombie. When both legs
    /// have no health, the legless idle is used whatever the mood. Otherwise a random name is drawn
    /// from the hat that matches the specimen's mood.
    /// </summary>
    public virtual void PlayIdleAnimation()
    {
        int iMood;
        RandomHat idleAnims;
        if (m_PlayerInfo.m_LeftLegDamageInfo.m_iHealth == 0 && m_PlayerInfo.m_RightLegDamageInfo.m_iHealth == 0)
        {
            m_szBasicAnim = "legless_idle";
        }
        else
        {
            iMood = GetSpecimenMood();
            // One-shot override that is cleared as soon as it is used. The legless branch does not
            // read it, so a pending flag carries over to the next idle that has legs.
            if (m_bForceAgressiveIdle)
            {
                iMood = Mood_Agressive;
                m_bForceAgressiveIdle = false;
            }

            // Normal is the fallback for any mood value other than aggressive or passive.
            idleAnims = m_IdleAnimsNormal;
            if (iMood == Mood_Agressive)
                idleAnims = m_IdleAnimsAgressive;
            else if (iMood == Mood_Passive)
                idleAnims = m_IdleAnimsPassive;
            m_szBasicAnim = idleAnims.GetRandomValue() as string;
        }

        // If no data is found for the name, nothing plays, but m_szBasicAnim still holds the new
        // name.
        Array animData = GetAnimFromData(m_szBasicAnim);
        if (animData != null)
            m_Zombie.PlayAnimFromData(m_szBasicAnim, animData);
    }

    /// <summary>
    /// Only records the mode. The caller starts the downloads, and UpdateLoadingMode detects when
    /// they finish.
    /// </summary>
    public virtual void StartLoadingMode(int iMode)
    {
        m_iLoadingMode = iMode;
    }

    /// <summary>
    /// On each call, checks the downloads the current mode waits for. While any of them is null or
    /// unfinished, the call does nothing and the mode stays set, so it must be called repeatedly
    /// until completion.
    /// </summary>
    public virtual void UpdateLoadingMode()
    {
        if (m_iLoadingMode == LoadingMode_PostReactionIdle)
        {
            if (m_AnimContainerWWW != null && m_AnimContainerWWW.isDone)
            {
                // The mode is reset before the continuation calls. A mode that those calls start
                // is therefore not overwritten, and the completion is handled only once.
                m_iLoadingMode = LoadingMode_None;
                EndLoadAnimContainer();
                ContinuePostReaction();
            }
        }
        else if (m_iLoadingMode == LoadingMode_Reaction)
        {
            // A reaction waits for three downloads: animations, item assets and sounds.
            if (m_AnimContainerWWW != null && m_AnimContainerWWW.isDone && m_ItemAssetsWWW != null &&
                m_ItemAssetsWWW.isDone && m_SoundContainerWWW != null && m_SoundContainerWWW.isDone)
            {
                m_iLoadingMode = LoadingMode_None;
                EndLoadAnimContainer();
                EndLoadSoundContainer();
                EndLoadItemAssets();
                // ContinueReaction is an iterator, so it has to run through StartCoroutine rather
                // than be called directly.
                StartCoroutine(ContinueReaction());
            }
        }
        else if (m_iLoadingMode == LoadingMode_FirstZombie)
        {
            // The first zombie also waits for the animation container, because PlayIdleAnimation
            // below needs animation data.
            if (m_ZombieWWW != null && m_ZombieWWW.isDone && m_ZombieVoiceWWW != null && m_ZombieVoiceWWW.isDone &&
                m_AnimContainerWWW != null && m_AnimContainerWWW.isDone)
            {
                m_LoadingLabel.SetActiveRecursively(false);
                m_iLoadingMode = LoadingMode_None;
                EndLoadFirstZombie();
                EndLoadAnimContainer();
                PlayIdleAnimation();
            }
        }
        else if (m_iLoadingMode == LoadingMode_SelectionZombie)
        {
            // Selection and next-zombie loads do not wait for the animation container.
            if (m_ZombieWWW != null && m_ZombieWWW.isDone && m_ZombieVoiceWWW != null && m_ZombieVoiceWWW.isDone)
            {
                m_LoadingLabel.SetActiveRecursively(false);
                m_iLoadingMode = LoadingMode_None;
                EndLoadSelectionZombie();
            }
        }
        else if (m_iLoadingMode == LoadingMode_NextZombie)
        {
            if (m_ZombieWWW != null && m_ZombieWWW.isDone && m_ZombieVoiceWWW != null && m_ZombieVoiceWWW.isDone)
            {
                m_LoadingLabel.SetActiveRecursively(false);
                m_iLoadingMode = LoadingMode_None;
                // Starts the second half of the carousel slide begun by SlideZombieSelection.
                EndLoadNextZombie();
            }
        }
    }

    /// <summary>
    /// Acts only while nothing is playing and music is enabled. It adds up silent time and starts
    /// new mood music either at once in the listed states or after a random gap.
    /// </summary>
    public virtual void UpdateMusic(float fDeltaTime)
    {
        if (!m_MusicSoundSource.isPlaying && m_PlayerInfo.m_bMusic)
        {
            // Marks that no mood music is playing during the silence.
            m_iMusicMood = Mood_Unset;
            m_fNoMusicTime += fDeltaTime;

            // In any of these states, music restarts on the first silent update without waiting
            // for m_fNoMusicDelay. m_bPlayingNewTape comes from StartRecorder, and
            // m_bShowingResults from OnStoryVoiceEnded.
            if (m_iMode == Mode_Menu || m_iMode == Mode_SelectZombie || m_iSection == Section_GoToMenu ||
                (m_iSection == Section_Recorder && m_bPlayingNewTape) ||
                (m_iSection == Section_Note && m_bShowingNewNote) ||
                m_KillSequence.gameObject.active || m_PlayerInfo.m_bShowingResults || m_fNoMusicTime >= m_fNoMusicDelay)
            {
                int iMood = GetSpecimenMood();

                m_fNoMusicTime = 0;
                // Picks the next silent gap uniformly between the two limits. For example, with
                // limits of 10 and 30 and Random.value 0.25, the gap is 10 + 0.25*20 = 15.
                m_fNoMusicDelay = NoMusicDelayMin + Random.value * (NoMusicDelayMax - NoMusicDelayMin);

                // Destroys the previous instantiated music object before PlayMoodMusic creates a
                // new one.
                StopMoodMusic(0);
                PlayMoodMusic(iMood);
            }
        }
    }

    /// <summary>
    /// Selects a random music prefab from the mood's hat and instantiates it. Its clip plays on the
    /// shared music source, and the instance is kept in m_LoadedMusic so StopMoodMusic can destroy
    /// it. Returns without any change when music is disabled.
    /// </summary>
    public virtual void PlayMoodMusic(int iMood)
    {
        if (!m_PlayerInfo.m_bMusic)
            return;

        RandomHat musics = m_MusicsNormal;
        if (iMood == Mood_Agressive)
            musics = m_MusicsAgressive;
        else if (iMood == Mood_Passive)
            musics = m_MusicsPassive;

        m_iMusicMood = iMood;

        Transform music = musics.GetRandomValue() as Transform;
        // The clip is read from the instantiated copy's AudioSource component.
        m_LoadedMusic = Instantiate(music) as Transform;
        m_MusicSoundSource.clip = m_LoadedMusic.audio.clip;
        m_MusicSoundSource.Play();
    }

    /// <summary>
    /// Stops playback, clears the clip and mood, and destroys the instantiated music object.
    /// </summary>
    public virtual void StopMoodMusic(float fFade)
    {
        m_MusicSoundSource.Stop();
        m_MusicSoundSource.clip = null;
        m_iMusicMood = Mood_Unset;

        // A Unity object converts to false when it is null or already destroyed.
        if (m_LoadedMusic)
        {
            Destroy(m_LoadedMusic.gameObject);
            m_LoadedMusic = null;
        }
    }

    /// <summary>
    /// Resets the progress and the completion-voice flag so the new research can announce its
    /// completion. The player info is saved after the section switch.
    /// </summary>
    public virtual void StartResearch(int iResearchType, string szResearchName)
    {
        m_PlayerInfo.m_iResearchType = iResearchType;
        m_PlayerInfo.m_szResearchName = szResearchName;
        m_PlayerInfo.m_fResearchPercentage = 0;
        m_PlayerInfo.m_bHeardResearchCompletedVoice = false;
        UpdateResearchLabels();
        SetSection(Section_ResearchInProgress);
        PlaySFXSound(m_AssetsDB.m_StartResearchSound);
        SavePlayerInfo();
    }

    public virtual void CancelResearch()
    {
        // An empty name means no research is running, in which case cancelling does nothing.
        if (m_PlayerInfo.m_szResearchName != string.Empty)
        {
            PlayVoice(LoadVoiceFromPrefab(m_AssetsDB.m_CancelResearchVoice));
            // Refunds the whole stored research cost.
            m_PlayerInfo.m_iPoints += m_PlayerInfo.m_iResearchCost;
            UpdatePointsDisplay();
            m_PlayerInfo.m_iResearchType = ResearchType_None;
            m_PlayerInfo.m_szResearchName = string.Empty;
            m_PlayerInfo.m_fResearchPercentage = 0;
            UpdateResearchLabels();
            SetSection(Section_Research);
            PlaySFXSound(m_AssetsDB.m_CancelResearchSound);
            SavePlayerInfo();
        }
    }

    /// <summary>
    /// TechniqueInfos is a flat array with five entries per technique. The entry at offset 2 is an
    /// array indexed by level that holds the float modifier. For example, technique 3 at level 2
    /// reads TechniqueInfos[17][2]. Level 0 or below returns 1.
    /// </summary>
    public virtual float GetTechniqueModifier(int iTechnique)
    {
        int iLevel = RuntimeServices.UnboxInt32(m_PlayerInfo.m_Techniques[iTechnique]);
        return iLevel > 0 ? RuntimeServices.UnboxSingle((TechniqueInfos[iTechnique*5+2] as Array)[iLevel]) : 1;
    }

    public virtual void SetStoryLevel(int iLevel)
    {
        m_PlayerInfo.m_iStoryLevel = iLevel;
    }

    /// <summary>
    /// Plays the voices in order. The index advances after each use and wraps, so three voices play
    /// as 0, 1, 2, 0.
    /// </summary>
    public virtual void PlayNotEnoughPointsVoice()
    {
        AudioClip[] voices = LoadVoiceArrayFromPrefab(m_AssetsDB.m_AllNotEnoughPointsVoices);
        PlayVoice(voices[m_iNotEnoughPointsVoice]);
        m_iNotEnoughPointsVoice = (m_iNotEnoughPointsVoice + 1)%voices.Length;
    }

    /// <summary>
    /// Full opacity fading out over half a second.
    /// </summary>
    public virtual void DoFlash()
    {
        DoFlash(1, 0.5f);
    }

    /// <summary>
    /// Given opacity fading at the rate of one full alpha per second.
    /// </summary>
    public virtual void DoFlash(float fOpacity)
    {
        DoFlash(fOpacity, 1);
    }

    /// <summary>
    /// m_fFlashSpeed is in alpha units per second, so fDuration is the fade time from full opacity.
    /// Starting lower finishes sooner: opacity 0.5 with duration 1 clears in 0.5 s. UpdateFlash
    /// performs the fade.
    /// </summary>
    public virtual void DoFlash(float fOpacity, float fDuration)
    {
        m_Flash.SetActiveRecursively(true);
        Color flashColor = m_Flash.renderer.material.color;
        flashColor.a = fOpacity;
        m_Flash.renderer.material.color = flashColor;

        m_fFlashSpeed = 1f/fDuration;
    }

    public virtual void HideFlash()
    {
        m_Flash.SetActiveRecursively(false);
    }

    /// <summary>
    /// Lowers alpha by m_fFlashSpeed*fDeltaTime each call. Clamping guarantees alpha reaches
    /// exactly 0, so the equality test below can hide the flash.
    /// </summary>
    public virtual void UpdateFlash(float fDeltaTime)
    {
        if (m_Flash.active)
        {
            float fAlpha = Mathf.Clamp(m_Flash.renderer.material.color.a - m_fFlashSpeed*fDeltaTime, 0, 1);
            Color flashColor = m_Flash.renderer.material.color;
            flashColor.a = fAlpha;
            m_Flash.renderer.material.color = flashColor;

            if (m_Flash.renderer.material.color.a == 0)
                HideFlash();
        }
    }

    /// <summary>
    /// Stores everything the recorder section needs before SetSection switches to it.
    /// OnRecorderBack later returns to m_iRecorderNextSection.
    /// </summary>
    public virtual void StartRecorder(AudioClip sound, string szTitle, int iMode, string szSubtitles,
        int iNextSection, bool bNewRecording)
    {
        m_RecorderSound = sound;
        m_szRecorderSubtitles = szSubtitles;
        m_iRecorderNextSection = iNextSection;
        m_szRecorderTitle = szTitle;
        m_iRecorderMode = iMode;
        m_bRecorderInDownMode = false;
        m_bPlayingNewTape = bNewRecording;
        SetSection(Section_Recorder);
    }

    /// <summary>
    /// Leaves the current section unchanged, and only stops the voice and clears subtitles.
    /// </summary>
    public virtual void StopRecorder()
    {
        StopVoice();
        SetSubtitles(string.Empty);
    }

    /// <summary>
    /// m_StoryVoice is stored because OnStoryVoiceEnded reads its length. The coroutine is started
    /// by name so it can be stopped by name.
    /// </summary>
    public virtual void PlayStoryDialog(AudioClip sound, string szSubtitles)
    {
        m_StoryVoice = sound;
        StartCoroutine("OnStoryVoiceEnded");
        PlayVoice(m_StoryVoice);
        SetSubtitles(szSubtitles);
        SetSection(Section_StoryDialog);
    }

    /// <summary>
    /// After the story clip's length has passed, clears the subtitles. Only story levels 22 and 24
    /// take further steps.
    /// </summary>
    public virtual IEnumerator OnStoryVoiceEnded()
    {
        // The wait depends on the clip length, not on the voice source, so it runs for the full
        // length of the clip.
        yield return new WaitForSeconds(m_StoryVoice.length);

        StopCoroutine("OnStoryVoiceEnded");
        SetSubtitles(string.Empty);
        m_StoryVoice = null;

        if (m_PlayerInfo.m_iStoryLevel == 22)
        {
            // When enough reactions have been shown, the story advances. Otherwise, the reaction
            // count is reset and the results view opens over the menu.
            if (m_PlayerInfo.m_iReactionsShown >= NbReactionsToShow)
            {
                GoToNextStoryLevel();
            }
            else
            {
                m_PlayerInfo.m_bShowingResults = true;
                m_PlayerInfo.m_iReactionsShown = 0;
                m_ShowingResults.gameObject.SetActiveRecursively(true);
                UpdateShownReactions();
                SetSection(Section_Menu);
            }
        }
        else if (m_PlayerInfo.m_iStoryLevel == 24)
        {
            // At level 24, the first voice end plays the kill sequence and sets
            // m_bKillSequenceFinished. A later voice end at that level moves on to zombie
            // selection instead.
            if (m_bKillSequenceFinished)
            {
                SetSection(Section_ReadyToSelectZombie);
                GoToNextStoryLevel();
            }
            else
            {
                // The breathing loop starts silent, then iTween.AudioTo raises it to volume 1 at
                // pitch 1 over 3 s.
                if (m_PlayerInfo.m_bSound)
                {
                    m_AssetsDB.m_HardBreathingSoundSource.Play();
                    m_AssetsDB.m_HardBreathingSoundSource.volume = 0f;
                    iTween.AudioTo(m_AssetsDB.m_HardBreathingSoundSource.gameObject, 1f, 1f, 3f);
                }
                m_KillSequence.gameObject.SetActiveRecursively(true);
                m_KillSequence.PlayAnim("killsequence");
                m_bKillSequenceFinished = true;
            }
        }
    }

    /// <summary>
    /// Each back handler plays the button click and then switches section. The item-details and
    /// specimen-data backs below return to a section stored by whoever opened them, and play no
    /// click.
    /// </summary>
    public virtual void OnBackToMenu()
    {
        PlaySFXSound(m_AssetsDB.m_ButtonSound);
        SetSection(Section_Menu);
    }

    public virtual void OnBackToWeapons()
    {
        PlaySFXSound(m_AssetsDB.m_ButtonSound);
        SetSection(Section_Weapons);
    }

    public virtual void OnBackToResearch()
    {
        PlaySFXSound(m_AssetsDB.m_ButtonSound);
        SetSection(Section_Research);
    }

    public virtual void OnBackToData()
    {
        PlaySFXSound(m_AssetsDB.m_ButtonSound);
        SetSection(Section_Data);
    }

    public virtual void OnItemDetailsBack()
    {
        SetSection(m_iItemDetailsNextSection);
    }

    public virtual void OnSpecimenDataBack()
    {
        // m_iSpecimenDataNextSection is set by GotoSpecimenData.
        SetSection(m_iSpecimenDataNextSection);
    }

    public virtual void PlayErrorSound()
    {
        // PlayOneShot lets these effects overlap on the SFX source without replacing its clip.
        m_SFXSoundSource.PlayOneShot(m_AssetsDB.m_ErrorSound);
    }

    public virtual void PlayInterfaceSound()
    {
        m_SFXSoundSource.PlayOneShot(m_AssetsDB.m_InterfaceSound);
    }

    public virtual void PlayPaperSound()
    {
        m_SFXSoundSource.PlayOneShot(m_PaperSounds.GetValue() as AudioClip);
    }

    public virtual void PlayWritingSound()
    {
        m_SFXSoundSource.PlayOneShot(m_WriteSounds.GetValue() as AudioClip);
    }

    /// <summary>
    /// Stops any coroutine named OnRecorderSoundCompleted before leaving, then clears the voice and
    /// returns to the section given to StartRecorder.
    /// </summary>
    public virtual void OnRecorderBack()
    {
        StopCoroutine("OnRecorderSoundCompleted");
        StopRecorder();
        PlaySFXSound(m_AssetsDB.m_RecorderSwitchSound);
        SetSection(m_iRecorderNextSection);
    }

    /// <summary>
    /// The previous end timer is stopped before the clip is replaced. Otherwise an older timer
    /// could clear the new clip early. A fresh timer then starts for the new clip.
    /// </summary>
    public virtual void PlayVoice(AudioClip voice)
    {
        StopCoroutine("OnVoiceEnd");
        m_VoicesSoundSource.clip = voice;
        m_VoicesSoundSource.Play();
        StartCoroutine("OnVoiceEnd");
    }

    /// <summary>
    /// Runs the same cleanup as a voice reaching its end.
    /// </summary>
    public virtual void StopVoice()
    {
        OnVoiceEnded();
    }

    /// <summary>
    /// The clip length is read when the wait starts.
    /// </summary>
    public virtual IEnumerator OnVoiceEnd()
    {
        yield return new WaitForSeconds(m_VoicesSoundSource.clip.length);

        OnVoiceEnded();
    }

    /// <summary>
    /// Stops the source, cancels the pending end timer and clears the clip. The source then reports
    /// not playing, which is what TryTriggerStatsDialogs checks.
    /// </summary>
    public virtual void OnVoiceEnded()
    {
        m_VoicesSoundSource.Stop();
        StopCoroutine("OnVoiceEnd");
        m_VoicesSoundSource.clip = null;
    }

    /// <summary>
    /// Starts the first half of a two-part slide, where the sign of iDir gives the direction. The
    /// scroller eases in over half the scroll width, then calls OnZombieSelectionHalfSlideDone on
    /// this object. The buttons' target script is detached and their texts fade out until
    /// OnZombieSelectionSlideDone restores them.
    /// </summary>
    public virtual void SlideZombieSelection(int iDir)
    {
        m_iZombieSelectionSlideDir = iDir;

        // With a scroll width of 480 and iDir +1, the scroller moves 240 here and the other 240 in
        // EndLoadNextZombie.
        m_ZombieSelectionScrollingParams["x"] = m_ZombieSelectionScrolling.transform.position.x +
                                                ZombieSelectionScrollWidth/2f*m_iZombieSelectionSlideDir;
        m_ZombieSelectionScrollingParams["time"] = 0.5f;
        m_ZombieSelectionScrollingParams["easetype"] = iTween.EaseType.easeInQuart;
        m_ZombieSelectionScrollingParams["oncomplete"] = "OnZombieSelectionHalfSlideDone";
        m_ZombieSelectionScrollingParams["oncompletetarget"] = gameObject;
        iTween.MoveTo(m_ZombieSelectionScrolling, m_ZombieSelectionScrollingParams);

        m_PreviousZombieButton.scriptWithMethodToInvoke = null;
        m_NextZombieButton.scriptWithMethodToInvoke = null;
        m_AcceptZombieButton.scriptWithMethodToInvoke = null;

        iTween.FadeTo(m_PreviousZombieButtonText.gameObject, 0, 0.25f);
        iTween.FadeTo(m_NextZombieButtonText.gameObject, 0, 0.25f);
        iTween.FadeTo(m_AcceptZombieButtonText.gameObject, 0, 0.25f);
    }

    /// <summary>
    /// Moves the zombie index with wraparound in both directions. With 5 zombies, 4 + 1 gives 0,
    /// and 0 - 1 gives 4. The negative case is handled by hand because C# % keeps the sign of the
    /// dividend.
    /// </summary>
    public virtual void OnZombieSelectionHalfSlideDone()
    {
        if (m_iZombieSelectionSlideDir > 0)
            m_PlayerInfo.m_iZombie = (m_PlayerInfo.m_iZombie + 1)%NbZombies;
        else
        {
            m_PlayerInfo.m_iZombie = m_PlayerInfo.m_iZombie - 1;
            if (m_PlayerInfo.m_iZombie < 0)
                m_PlayerInfo.m_iZombie = NbZombies - 1;
        }

        // The scroller stays paused halfway while the next zombie loads. UpdateLoadingMode calls
        // EndLoadNextZombie when the zombie and voice downloads are done.
        m_LoadingLabel.SetActiveRecursively(true);
        StartLoadingMode(LoadingMode_NextZombie);
        LoadZombie(m_PlayerInfo.m_iZombie);
    }

    /// <summary>
    /// Eases the scroller out over the remaining half width. The zombie container jumps one full
    /// scroll width ahead in the slide direction, so the new zombie enters from the far side, and
    /// it starts idling.
    /// </summary>
    public virtual void EndLoadNextZombie()
    {
        EndLoadZombie();

        m_ZombieSelectionScrollingParams["x"] = m_ZombieSelectionScrolling.transform.position.x +
                                                ZombieSelectionScrollWidth/2f*m_iZombieSelectionSlideDir;
        m_ZombieSelectionScrollingParams["time"] = 0.5f;
        m_ZombieSelectionScrollingParams["easetype"] = iTween.EaseType.easeOutQuart;
        m_ZombieSelectionScrollingParams["oncomplete"] = "OnZombieSelectionSlideDone";
        m_ZombieSelectionScrollingParams["oncompletetarget"] = gameObject;
        iTween.MoveTo(m_ZombieSelectionScrolling, m_ZombieSelectionScrollingParams);

        // The same offset is added to m_fZombiePosX, which UpdateZombieSelectionSliding uses as
        // the container's base position.
        m_ZombieContainer.transform.position = new Vector3(
            m_ZombieContainer.transform.position.x + ZombieSelectionScrollWidth*m_iZombieSelectionSlideDir,
            m_ZombieContainer.transform.position.y,
            m_ZombieContainer.transform.position.z);
        m_fZombiePosX += ZombieSelectionScrollWidth*m_iZombieSelectionSlideDir;

        PlayIdleAnimation();
    }

    public virtual void OnZombieSelectionSlideDone()
    {
        // Reattaching the target script and fading the texts back in ends the slide.
        m_PreviousZombieButton.scriptWithMethodToInvoke = this;
        m_NextZombieButton.scriptWithMethodToInvoke = this;
        m_AcceptZombieButton.scriptWithMethodToInvoke = this;

        iTween.FadeTo(m_PreviousZombieButtonText.gameObject, 1, 0.25f);
        iTween.FadeTo(m_NextZombieButtonText.gameObject, 1, 0.25f);
        iTween.FadeTo(m_AcceptZombieButtonText.gameObject, 1, 0.25f);
    }

    /// <summary>
    /// Parallax scrolling. Each background layer is offset by the scroller x taken modulo that
    /// layer's own width, so it wraps seamlessly. The zombie container follows the scroller without
    /// wrapping.
    /// </summary>
    public virtual void UpdateZombieSelectionSliding(float fDeltaTime)
    {
        float fPos;

        fPos = m_ZombieSelectionScrolling.transform.position.x%SelectionRoomBGWidth;
        // A negative x gives a negative remainder, and adding the width brings it into range. With
        // a width of 1024, x = -100 becomes 924.
        if (fPos > SelectionRoomBGWidth)
            fPos -= SelectionRoomBGWidth;
        else if (fPos < 0)
            fPos += SelectionRoomBGWidth;

        // The layer moves opposite to the scroller and snaps back by exactly one width at each
        // wrap.
        m_SelectionRoomBG.transform.position = new Vector3(m_fSelectionRoomBGPosX - fPos,
            m_SelectionRoomBG.transform.position.y,
            m_SelectionRoomBG.transform.position.z);

        fPos = m_ZombieSelectionScrolling.transform.position.x%SelectionRoomFGWidth;
        if (fPos > SelectionRoomFGWidth)
            fPos -= SelectionRoomFGWidth;
        else if (fPos < 0)
            fPos += SelectionRoomFGWidth;

        m_SelectionRoomFG.transform.position = new Vector3(m_fSelectionRoomFGPosX - fPos,
            m_SelectionRoomFG.transform.position.y,
            m_SelectionRoomFG.transform.position.z);

        fPos = m_ZombieSelectionScrolling.transform.position.x%SelectionRoomZombies1Width;
        if (fPos > SelectionRoomZombies1Width)
            fPos -= SelectionRoomZombies1Width;
        else if (fPos < 0)
            fPos += SelectionRoomZombies1Width;

        m_SelectionRoomZombies1.transform.position = new Vector3(m_fSelectionRoomZombies1PosX - fPos,
            m_SelectionRoomZombies1.transform.position.y,
            m_SelectionRoomZombies1.transform.position.z);

        fPos = m_ZombieSelectionScrolling.transform.position.x%SelectionRoomZombies2Width;
        if (fPos > SelectionRoomZombies2Width)
            fPos -= SelectionRoomZombies2Width;
        else if (fPos < 0)
            fPos += SelectionRoomZombies2Width;

        m_SelectionRoomZombies2.transform.position = new Vector3(m_fSelectionRoomZombies2PosX - fPos,
            m_SelectionRoomZombies2.transform.position.y,
            m_SelectionRoomZombies2.transform.position.z);

        // The container is offset from m_fZombiePosX by the full scroller position, so it travels
        // the whole distance.
        m_ZombieContainer.transform.position = new Vector3(
            m_fZombiePosX - m_ZombieSelectionScrolling.transform.position.x,
            m_ZombieContainer.transform.position.y,
            m_ZombieContainer.transform.position.z);
    }

    /// <summary>
    /// Orthographic size is 100 divided by fZoom, so a zoom of 2 gives 50 and shows half as much.
    /// The camera x and y are set to the given coordinates times m_fZoomFactor, and z is kept.
    /// Because position is a struct property, each axis is set by building a new vector.
    /// </summary>
    public virtual void SetZoom(float fX, float fY, float fZoom)
    {
        m_Camera.orthographicSize = 100*(1f / fZoom);
        m_Camera.transform.position = new Vector3(fX*m_fZoomFactor,
            m_Camera.transform.position.y,
            m_Camera.transform.position.z);

        m_Camera.transform.position = new Vector3(m_Camera.transform.position.x,
            fY*m_fZoomFactor, m_Camera.transform.position.z);
    }

    /// <summary>
    /// Size 100, centred at the origin.
    /// </summary>
    public virtual void ResetZoom()
    {
        SetZoom(0, 0, 1);
    }

    /// <summary>
    /// Level 1 uses m_iResearchCost1, and every other level, including 0, uses m_iResearchCost2.
    /// Both are divided by 5 and truncated, so a cost of 123 becomes 24.
    /// </summary>
    public virtual int GetItemResearchCost(ZGItem item)
    {
        int iItemLevel = m_PlayerInfo.GetItemLevel(item.m_szName);
        return iItemLevel != 1 ? (int) (item.m_iResearchCost2/5f) : (int) (item.m_iResearchCost1/5f);
    }

    /// <summary>
    /// Does nothing while the recorder is hidden. It drives the spectrum bar height and light alpha
    /// from the voice source. In record mode, it also switches the record and play lights and moves
    /// the recorder by voice playback time.
    /// </summary>
    public virtual void UpdateRecorderAnimation()
    {
        if (m_Recorder.active)
        {
            float fAmplitude = 0;
            // AudioBytes must hold at least 2048 entries for the loop below. GetSpectrumData also
            // needs a power-of-two length.
            m_VoicesSoundSource.GetSpectrumData(AudioBytes, 0, FFTWindow.Rectangular);
            for (int i = 0; i < 2048; i++)
                fAmplitude += AudioBytes[i];
            // The sum is divided by 512, scaled by 75 and capped at 1. For example, a sum of 2.048
            // gives 0.004 * 75 = 0.3.
            fAmplitude /= 512f;
            fAmplitude = Mathf.Min(Mathf.Abs(fAmplitude)*75, 1);

            m_RecorderDataSpectrum.transform.localScale = new Vector3
                (
                m_RecorderDataSpectrum.transform.localScale.x,
                m_fRecorderDataSpectrumScale*fAmplitude,
                m_RecorderDataSpectrum.transform.localScale.z
                );

            // Light alpha is half the amplitude, so at most 0.5.
            m_RecorderDataLight.renderer.material.color = new Color(1, 1, 1, fAmplitude*0.5f);

            if (m_iRecorderMode == RecorderMode_Record)
            {
                var bRecordModeActive = IsRecorderRecordModeActive();
                // The switch sound and light swap happen only when the state changes, judged
                // against the record light's current state.
                if (bRecordModeActive != m_RecorderRecordLight.active)
                {
                    PlaySFXSound(m_AssetsDB.m_RecorderSwitchSound);
                    m_RecorderRecordLight.active = bRecordModeActive;
                    m_RecorderPlayLight.active = !bRecordModeActive;
                }

                var bRecorderInDownMode = IsRecorderInDownMode();
                // Edge-triggered, so a tween starts only on a change. Moving down takes 0.5 s and
                // moving up takes 0.75 s.
                if (bRecorderInDownMode != m_bRecorderInDownMode)
                {
                    m_bRecorderInDownMode = bRecorderInDownMode;
                    if (m_bRecorderInDownMode)
                        iTween.MoveTo(m_Recorder,
                            new Vector3(m_Recorder.transform.position.x, RecorderDownPosY,
                                m_Recorder.transform.position.z), 0.5f);
                    else
                        iTween.MoveTo(m_Recorder,
                            new Vector3(m_Recorder.transform.position.x, RecorderPosY,
                                m_Recorder.transform.position.z), 0.75f);
                }
            }
        }
    }

    /// <summary>
    /// True everywhere except at story level 10 while voice time is strictly between 21.5 and 70
    /// seconds. For example, level 10 at 30 s returns false, which lights the play light.
    /// </summary>
    public virtual bool IsRecorderRecordModeActive()
    {
        return m_PlayerInfo.m_iStoryLevel != 10 || m_VoicesSoundSource.time <= 21.5f || m_VoicesSoundSource.time >= 70;
    }

    public virtual bool IsRecorderInDownMode()
    {
        // True only at story level 6 while voice time is strictly between 11.5 and 35.8 seconds.
        return m_PlayerInfo.m_iStoryLevel == 6 && !(m_VoicesSoundSource.time <= 11.5f) && !(m_VoicesSoundSource.time >= 35.8f);
    }

    /// <summary>
    /// Fails at the first item whose level is 0 or below. An empty item list returns true.
    /// </summary>
    public virtual bool AreAllItemsUnlocked()
    {
        for (int i = 0; i < m_AllItems.length; i++)
        {
            ZGItem item = m_AllItems[i] as ZGItem;
            if (m_PlayerInfo.GetItemLevel(item.m_szName) <= 0)
                return false;
        }

        return true;
    }

    public virtual bool AreAllTechniquesUnlocked()
    {
        // Every technique index from 0 to Technique_Max - 1 must be at MaxTechniqueLevel or
        // higher.
        for (int i = 0; i < Technique_Max; i++)
            if (RuntimeServices.UnboxInt32(m_PlayerInfo.m_Techniques[i]) < MaxTechniqueLevel)
                return false;
        return true;
    }

    /// <summary>
    /// Runs only while no voice is playing and fires at most one alert per call, the first unheard
    /// one in this order. Each alert's heard flag is saved, so it fires only once. High hunger
    /// means starvation (75 for half, 100 for full), and low hunger means overfeeding (25, 0).
    /// Humanity triggers at 50 and 100. Low mood means aggression (25, 0), and high mood means
    /// passivity (75, 100).
    /// </summary>
    public virtual void TryTriggerStatsDialogs()
    {
        if (!m_VoicesSoundSource.isPlaying)
        {
            bool bSaveInfo = false;
            // With hunger at 100 and neither starvation alert heard, this call plays the half
            // alert. The full alert plays on a later call once that voice has ended.
            if (!m_PlayerInfo.m_bHeardHalfStarvationVoice && !(m_PlayerInfo.m_fHunger < 75))
            {
                PlayVoice(LoadVoiceFromPrefab(m_AssetsDB.m_HalfStarvationVoice));
                AddUpdateMessage("The specimen is half starved.", ColorBad, m_AssetsDB.m_UpdateNegative);
                m_PlayerInfo.m_bHeardHalfStarvationVoice = true;
                bSaveInfo = true;
            }
            else if (!m_PlayerInfo.m_bHeardFullStarvationVoice && !(m_PlayerInfo.m_fHunger < 100))
            {
                PlayVoice(LoadVoiceFromPrefab(m_AssetsDB.m_FullStarvationVoice));
                AddUpdateMessage("The specimen is fully starved.", ColorVeryBad, m_AssetsDB.m_UpdateNegative);
                m_PlayerInfo.m_bHeardFullStarvationVoice = true;
                bSaveInfo = true;
            }
            else if (!m_PlayerInfo.m_bHeardHalfOverFeedingVoice && !(m_PlayerInfo.m_fHunger > 25))
            {
                PlayVoice(LoadVoiceFromPrefab(m_AssetsDB.m_HalfOverFeedingVoice));
                AddUpdateMessage("The specimen is half overfed.", ColorGood, m_AssetsDB.m_UpdatePositive);
                m_PlayerInfo.m_bHeardHalfOverFeedingVoice = true;
                bSaveInfo = true;
            }
            else if (!m_PlayerInfo.m_bHeardFullOverFeedingVoice && !(m_PlayerInfo.m_fHunger > 0))
            {
                PlayVoice(LoadVoiceFromPrefab(m_AssetsDB.m_FullOverFeedingVoice));
                AddUpdateMessage("The specimen is fully overfed.", ColorVeryGood, m_AssetsDB.m_UpdatePositive);
                m_PlayerInfo.m_bHeardFullOverFeedingVoice = true;
                bSaveInfo = true;
            }
            else if (!m_PlayerInfo.m_bHeardHalfHumanityVoice && !(m_PlayerInfo.m_fHumanity < 50))
            {
                PlayVoice(LoadVoiceFromPrefab(m_AssetsDB.m_HalfHumanityVoice));
                AddUpdateMessage("The specimen has half \"humanity\".", ColorGood, m_AssetsDB.m_UpdatePositive);
                m_PlayerInfo.m_bHeardHalfHumanityVoice = true;
                bSaveInfo = true;
            }
            else if (!m_PlayerInfo.m_bHeardFullHumanityVoice && !(m_PlayerInfo.m_fHumanity < 100))
            {
                PlayVoice(LoadVoiceFromPrefab(m_AssetsDB.m_FullHumanityVoice));
                AddUpdateMessage("The specimen has full \"humanity\".", ColorVeryGood, m_AssetsDB.m_UpdatePositive);
                m_PlayerInfo.m_bHeardFullHumanityVoice = true;
                bSaveInfo = true;
            }
            else if (!m_PlayerInfo.m_bHeardHalfAgressiveVoice && !(m_PlayerInfo.m_fMood > 25))
            {
                PlayVoice(LoadVoiceFromPrefab(m_AssetsDB.m_HalfAgressiveVoice));
                AddUpdateMessage("The specimen is half aggressive.", ColorBad, m_AssetsDB.m_UpdateNegative);
                m_PlayerInfo.m_bHeardHalfAgressiveVoice = true;
                bSaveInfo = true;
            }
            else if (!m_PlayerInfo.m_bHeardFullAgressiveVoice && !(m_PlayerInfo.m_fMood > 0))
            {
                PlayVoice(LoadVoiceFromPrefab(m_AssetsDB.m_FullAgressiveVoice));
                AddUpdateMessage("The specimen is fully aggressive.", ColorVeryBad, m_AssetsDB.m_UpdateNegative);
                m_PlayerInfo.m_bHeardFullAgressiveVoice = true;
                bSaveInfo = true;
            }
            else if (!m_PlayerInfo.m_bHeardHalfPassiveVoice && !(m_PlayerInfo.m_fMood < 75))
            {
                PlayVoice(LoadVoiceFromPrefab(m_AssetsDB.m_HalfPassiveVoice));
                AddUpdateMessage("The specimen is half passive.", ColorGood, m_AssetsDB.m_UpdatePositive);
                m_PlayerInfo.m_bHeardHalfPassiveVoice = true;
                bSaveInfo = true;
            }
            else if (!m_PlayerInfo.m_bHeardFullPassiveVoice && !(m_PlayerInfo.m_fMood < 100))
            {
                PlayVoice(LoadVoiceFromPrefab(m_AssetsDB.m_FullPassiveVoice));
                AddUpdateMessage("The specimen is fully passive.", ColorVeryGood, m_AssetsDB.m_UpdatePositive);
                m_PlayerInfo.m_bHeardFullPassiveVoice = true;
                bSaveInfo = true;
            }
            // Saves only when a heard flag was set in this call.
            if (bSaveInfo)
                SavePlayerInfo();
        }
    }

    public virtual void GotoSpecimenData(int iNextSection)
    {
        // The return section is stored before switching so OnSpecimenDataBack can go back to it.
        m_iSpecimenDataNextSection = iNextSection;
        SetSection(Section_DataSpecimen);
    }
}
