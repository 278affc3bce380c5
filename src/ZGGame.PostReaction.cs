/*
 * Ends a reaction by flashing, notifying the active item and hiding the new-reaction object, then
 * runs one follow-up chosen by priority before checking achievements and saving.
 */
using UnityEngine;

public partial class ZGGame : DTMonoBehaviour
{
    public virtual void ContinuePostReaction()
    {
        AudioClip clip = null;

        DoFlash ();
        m_ActiveItem.OnEndReaction (m_ActiveReaction);
        m_NewReaction.SetActiveRecursively(false);
        // Order matters: a dead zombie takes this branch even when IsZombieIncapacitated would
        // also be true.
        if (IsZombieDead ())
        {
            m_PlayerInfo.m_iSpecimensTerminated = m_PlayerInfo.m_iSpecimensTerminated+1;
            clip = LoadVoiceFromPrefab (m_AssetsDB.m_SelectNewZombieVoice);
            PlayVoice (clip);
            SetSection (Section_ReadyToSelectZombie);
            AddUpdateMessage ("Specimen terminated.", ColorVeryBad, m_AssetsDB.m_UpdateNegative);
        } else if (IsZombieIncapacitated ()) {
            // Incapacitation adds to the same terminated count as death.
            m_PlayerInfo.m_iSpecimensTerminated = m_PlayerInfo.m_iSpecimensTerminated+1;
            clip = LoadVoiceFromPrefab (m_AssetsDB.m_IncapacitatedZombieVoice);
            PlayVoice (clip);
            SetSection (Section_ReadyToSelectZombie);
            AddUpdateMessage ("Specimen incapacitated.", ColorVeryBad, m_AssetsDB.m_UpdateNegative);
            PlayIdleAnimation ();
        } else if (m_PlayerInfo.m_bShowingResults && m_PlayerInfo.m_iReactionsShown >= NbReactionsToShow) {
            m_PlayerInfo.m_bShowingResults = false;
            m_ShowingResults.gameObject.SetActiveRecursively (false);
            clip = LoadSoundFromPrefab (m_AssetsDB.m_PostShowingResultsVoice);
            PlayStoryDialog (clip, PostShowingResultsSubtitles);
            PlayIdleAnimation();
        } else {
            PlayIdleAnimation ();
            SetSection (m_iReactionNextSection);
        }
        // Runs on every branch, after the counters above change, so the save includes them.
        CheckReactionAchievements ();
        CheckTerminationAchievements ();
        SavePlayerInfo ();
        return;
    }

}
