/*
 * Builds and refreshes several display areas from the player's state: the notepad item-details
 * page and its research controls, the achievement page slots, a queued feed of fading update
 * messages, a scrolling subtitle list, the new-reaction popup, and the option checkboxes. Most
 * methods read m_PlayerInfo and write into SpriteText labels or switch GameObjects on and off.
 * Update messages move in two stages: AddUpdateMessage queues inactive instances alongside a
 * parallel list of sounds, and UpdateUpdateMessages releases one per delay interval into the
 * container, where they fade out. The new-reaction popup runs as a chain of iTween callbacks named
 * by string: DisplayNewReaction, then NewReactionElasticDone, then NewReactionFadeOut.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class ZGGame : DTMonoBehaviour
{
    /// <summary>
    /// Rebuilds the item-details page for m_DetailedItem. Section 1 lists basic reactions, section
    /// 2 shows the advanced reaction, and any other section value shows the description. It then
    /// sets which research controls are visible.
    /// </summary>
    public virtual void UpdateItemDetails()
    {
        string sKey = null;
        ZGReaction reaction = null;
        int i = default(int);

        // The tab for the current section gets no script to invoke, while the other two tabs point
        // back at this object.
        this.m_NotepadItemDetailsInfoButton.scriptWithMethodToInvoke = 
            (this.m_iItemDetailsSection == 0 ? null : this);
        this.m_NotepadItemDetailsBasicButton.scriptWithMethodToInvoke = 
            (this.m_iItemDetailsSection == 1 ? null : this);
        this.m_NotepadItemDetailsAdvancedButton.scriptWithMethodToInvoke = 
            (this.m_iItemDetailsSection == 2 ? null : this);

        // Only the underline of the current section is switched on.
        this.m_NotepadItemDetailsInfoUnderline.SetActiveRecursively(this.m_iItemDetailsSection == 0);
        this.m_NotepadItemDetailsBasicUnderline.SetActiveRecursively(
            this.m_iItemDetailsSection == 1);
        this.m_NotepadItemDetailsAdvancedUnderline.SetActiveRecursively(
            this.m_iItemDetailsSection == 2);

        // A weapon counts as location based only if every one of its reactions has a mood
        // requirement of exactly 50. The first other value clears the flag, a weapon with no
        // reactions stays flagged, and a non-weapon is never flagged.
        bool bLocationBasedWeapon = false;
        if (this.m_DetailedItem.m_szType == "Weapon")
        {
            bLocationBasedWeapon = true;

            i = 0;
            while(i < this.m_DetailedItem.m_Reactions.length)
            {
                object oReaction = this.m_DetailedItem.m_Reactions[i];
                // m_Reactions is an untyped array, so each element is coerced through the Boo
                // runtime before the cast.
                if (!(oReaction is ZGReaction))
                {
                    oReaction = RuntimeServices.Coerce(oReaction, typeof(ZGReaction));
                }
                reaction = (ZGReaction) oReaction;
                if (reaction.m_fMoodRequirement != 50)
                {
                    bLocationBasedWeapon = false;
                    break;
                }
                i = i + 1;
            }
        }
        // The player's research level for this item gates the pages. Section 1 needs level 2 and
        // section 2 needs level 3, unless an exemption applies.
        int iItemLevel = this.m_PlayerInfo.GetItemLevel(this.m_DetailedItem.m_szName);
        // This is the default text, kept for section 0 and for any section value other than 1 or
        // 2.
        string szDetails = RuntimeServices.op_Addition(
            "Description\n\n", this.m_DetailedItem.m_szDescription);

        if (this.m_iItemDetailsSection == 1)
        {
            szDetails = string.Empty;
            // Location-based weapons skip the research gate entirely.
            if (iItemLevel >= 2 || bLocationBasedWeapon)
            {
                if (bLocationBasedWeapon)
                {
                    szDetails = "This location based item does not have mood related reactions, only these target points.\n\n";
                }
                for (i = 0; i < this.m_DetailedItem.m_Reactions.length; i = i + 1)
                {
                    object oReaction = this.m_DetailedItem.m_Reactions[i];
                    if (!(oReaction is ZGReaction))
                    {
                        oReaction = RuntimeServices.Coerce(oReaction, typeof(ZGReaction));
                    }
                    reaction = (ZGReaction)oReaction;
                    // The seen-reaction key has the form "<item name>_<reaction name>".
                    sKey = RuntimeServices.op_Addition(RuntimeServices.op_Addition(
                        this.m_DetailedItem.m_szName, "_"), reaction.m_szName);

                    // Each entry starts with the reaction name, adds " (Seen)" if the player has
                    // seen it, and adds a colon only when requirement text will follow.
                    // Location-based weapons get no requirement text, so they get no colon.
                    szDetails = RuntimeServices.op_Addition(szDetails, RuntimeServices.op_Addition(
                        RuntimeServices.op_Addition(RuntimeServices.op_Addition(
                        reaction.m_szName, (!this.m_PlayerInfo.HasSeenReaction(sKey) ?
                        string.Empty : " (Seen)")), (!bLocationBasedWeapon ? ":" : string.Empty)),
                        "\n"));

                    if (bLocationBasedWeapon)
                    {
                        continue;
                    }

                    // Mood text pivots on 50. Exactly 50 shows "Default state". Below 50 shows "X%
                    // or less", and above 50 shows "X% or more". The qualifier is dropped at the
                    // extremes, 0 or below and 100 or above. For example, 30 gives "Mood: 30% or
                    // less" and 100 gives "Mood: 100%".
                    szDetails = RuntimeServices.op_Addition(szDetails, RuntimeServices.op_Addition(
                        "Mood: ", (reaction.m_fMoodRequirement <= 50 ?
                        (reaction.m_fMoodRequirement >= 50 ? "Default state" :
                        RuntimeServices.op_Addition(RuntimeServices.op_Addition(
                        reaction.m_fMoodRequirement, "%"), (reaction.m_fMoodRequirement <= 
                        0 ? string.Empty : " or less"))) : RuntimeServices.op_Addition(
                        RuntimeServices.op_Addition(reaction.m_fMoodRequirement,
                        "%"), (reaction.m_fMoodRequirement >= 100 ? string.Empty : " or more")))));

                    // Humanity appears only when it is nonzero. It reads as "N% or more" unless it
                    // is 100 or above.
                    if (reaction.m_fHumanityRequirement != 0)
                    {
                        szDetails = RuntimeServices.op_Addition(szDetails,
                            RuntimeServices.op_Addition(RuntimeServices.op_Addition(
                            RuntimeServices.op_Addition(", Humanity: ",
                            reaction.m_fHumanityRequirement), "%"),
                            (reaction.m_fHumanityRequirement >= 100 ? string.Empty : " or more")));
                    }
                    // A hunger value of 50 counts as neutral and is left out. Otherwise 70 gives
                    // ", Hunger: 70% or more" and 20 gives ", Hunger: 20% or less".
                    if (reaction.m_fHungerRequirement != 50)
                    {
                        szDetails = RuntimeServices.op_Addition(szDetails, 
                            RuntimeServices.op_Addition(", Hunger: ", 
                            (reaction.m_fHungerRequirement > 50 ? RuntimeServices.op_Addition(
                            RuntimeServices.op_Addition(reaction.m_fHungerRequirement,
                            "%"), (reaction.m_fHungerRequirement >= 100 ? string.Empty : 
                            " or more")) : RuntimeServices.op_Addition(RuntimeServices.op_Addition(
                            reaction.m_fHungerRequirement, "%"), 
                            (reaction.m_fHungerRequirement <= 0 ? string.Empty : " or less")))));
                    }
                    // A blank line separates consecutive reaction entries.
                    szDetails = RuntimeServices.op_Addition(szDetails, "\n\n");
                }
            }
            else
            {
                szDetails = RuntimeServices.op_Addition(szDetails, 
                    "Not enough data.\nI need to research this item.");
            }
        }
        else if (this.m_iItemDetailsSection == 2)
        {
            szDetails = string.Empty;
            // The research gate is bypassed when there is no named advanced reaction to reveal, or
            // for location-based weapons. Those cases then get an explanatory message instead of
            // "Not enough data".
            if (iItemLevel >= 3 || bLocationBasedWeapon || 
                this.m_DetailedItem.m_AdvancedReaction == null ||
                !(this.m_DetailedItem.m_AdvancedReaction.m_szName != string.Empty))
            {
                // A named advanced reaction is formatted with the same mood, humanity and hunger
                // rules as the basic entries.
                if (this.m_DetailedItem.m_AdvancedReaction != null &&
                    this.m_DetailedItem.m_AdvancedReaction.m_szName != string.Empty)
                {
                    sKey = RuntimeServices.op_Addition(RuntimeServices.op_Addition(
                        this.m_DetailedItem.m_szName, "_"), 
                        this.m_DetailedItem.m_AdvancedReaction.m_szName);

                    szDetails = RuntimeServices.op_Addition(szDetails, RuntimeServices.op_Addition(
                        RuntimeServices.op_Addition(RuntimeServices.op_Addition(
                        "All basic reactions must be triggered to trigger the advanced reaction.\n\n",
                        this.m_DetailedItem.m_AdvancedReaction.m_szName), 
                        (!this.m_PlayerInfo.HasSeenReaction(sKey) ? 
                        string.Empty : " (Seen)")), ":\n"));

                    szDetails = RuntimeServices.op_Addition(szDetails, RuntimeServices.op_Addition(
                        "Mood: ", (this.m_DetailedItem.m_AdvancedReaction.m_fMoodRequirement 
                        <= 50 ? (this.m_DetailedItem.m_AdvancedReaction.m_fMoodRequirement >= 
                        50 ? "Default state" : RuntimeServices.op_Addition(RuntimeServices.op_Addition(
                        this.m_DetailedItem.m_AdvancedReaction.m_fMoodRequirement,
                        "%"), (this.m_DetailedItem.m_AdvancedReaction.m_fMoodRequirement <= 0 ? 
                        string.Empty : " or less"))) : RuntimeServices.op_Addition(RuntimeServices.op_Addition(
                        this.m_DetailedItem.m_AdvancedReaction.m_fMoodRequirement,
                        "%"), (this.m_DetailedItem.m_AdvancedReaction.m_fMoodRequirement >= 100 ? 
                        string.Empty : " or more")))));

                    if (this.m_DetailedItem.m_AdvancedReaction.m_fHumanityRequirement 
                        != 0)
                    {
                        szDetails = RuntimeServices.op_Addition(szDetails,
                            RuntimeServices.op_Addition(RuntimeServices.op_Addition(
                            RuntimeServices.op_Addition(", Humanity: ",
                            this.m_DetailedItem.m_AdvancedReaction.m_fHumanityRequirement),
                            "%"), (this.m_DetailedItem.m_AdvancedReaction.m_fHumanityRequirement >= 100 ?
                            string.Empty : " or more")));
                    }
                    // The branches here are written in the reverse order from the basic list. The
                    // output is the same, because 50 is already excluded.
                    if (this.m_DetailedItem.m_AdvancedReaction.m_fHungerRequirement != 50)
                    {
                        szDetails = RuntimeServices.op_Addition(szDetails,
                            RuntimeServices.op_Addition(", Hunger: ",
                            (this.m_DetailedItem.m_AdvancedReaction.m_fHungerRequirement <= 50 ?
                            RuntimeServices.op_Addition(RuntimeServices.op_Addition(
                            this.m_DetailedItem.m_AdvancedReaction.m_fHungerRequirement, "%"),
                            (this.m_DetailedItem.m_AdvancedReaction.m_fHungerRequirement <= 0 ? 
                            string.Empty : " or less")) : RuntimeServices.op_Addition(RuntimeServices.op_Addition(
                            this.m_DetailedItem.m_AdvancedReaction.m_fHungerRequirement, "%"),
                            (this.m_DetailedItem.m_AdvancedReaction.m_fHungerRequirement >= 100 ? 
                            string.Empty : " or more")))));
                    }
                    // The hint is appended only when the requirements list is non-null. The hint
                    // text itself is not checked.
                    if (this.m_DetailedItem.m_AdvancedReaction.m_ReactionRequirements != null)
                    {
                        szDetails = RuntimeServices.op_Addition(szDetails, RuntimeServices.op_Addition(
                            "\n\n", this.m_DetailedItem.m_AdvancedReaction.m_szAdvancedHint));
                    }
                }
                else if (bLocationBasedWeapon)
                {
                    // This is reached only when there is no named advanced reaction. The
                    // location-based message takes precedence over the generic one.
                    szDetails = RuntimeServices.op_Addition(szDetails, "Location-based weapons\ndo not have any\nadvanced reaction.");
                }
                else
                {
                    szDetails = RuntimeServices.op_Addition(szDetails, "This item has no\nadvanced reaction.");
                }
            }
            else
            {
                szDetails = RuntimeServices.op_Addition(szDetails, 
                    "Not enough data.\nI need to research this item.");
            }
        }

        // The page text is assigned before the research controls are updated.
        this.m_NotepadItemDetailsItemDescription.Text = szDetails;
        // The "research in progress" indicator and the research button below are mutually
        // exclusive, decided by whether m_szResearchName is empty. Both stay hidden for
        // location-based weapons and once the item is fully researched. The cap is
        // MaxItemResearchLevel, or one less when the item has no named advanced reaction, because
        // there is no advanced page left to unlock.
        this.m_NotepadItemDetailsResearchInProgress.gameObject.SetActiveRecursively(!bLocationBasedWeapon && 
            this.m_PlayerInfo.m_szResearchName != string.Empty && iItemLevel <
            MaxItemResearchLevel - (this.m_DetailedItem.m_AdvancedReaction != null && 
            this.m_DetailedItem.m_AdvancedReaction.m_szName != string.Empty ? 0 : 1));

        this.m_NotepadItemDetailsResearch.gameObject.SetActiveRecursively(!bLocationBasedWeapon && 
            this.m_PlayerInfo.m_szResearchName == string.Empty && iItemLevel <
            MaxItemResearchLevel - (this.m_DetailedItem.m_AdvancedReaction != null && 
            this.m_DetailedItem.m_AdvancedReaction.m_szName != string.Empty ? 0 : 1));

        // The cost label and its underline copy the research button's active state, so they must
        // be set after the button.
        this.m_NotepadItemDetailsResearchCost.gameObject.SetActiveRecursively(
            this.m_NotepadItemDetailsResearch.gameObject.active);
        this.m_NotepadItemDetailsResearchCostUnderline.gameObject.SetActiveRecursively(
            this.m_NotepadItemDetailsResearch.gameObject.active);

        if (this.m_NotepadItemDetailsResearchCost.gameObject.active)
        {
            // The cost is the item's research cost times the research-cost technique modifier,
            // rounded to the nearest integer. For example, 200 × 0.75 gives "150 RP".
            this.m_NotepadItemDetailsResearchCost.Text = RuntimeServices.op_Addition(
                Mathf.RoundToInt(this.GetItemResearchCost(this.m_DetailedItem) * this.GetTechniqueModifier(
                ZGGame.Technique_ResearchCost)), " RP");
        }
    }
    /// <summary>
    /// Fills the fixed set of achievement slots for the page in m_iAchievementPage.
    /// </summary>
    public virtual void UpdateAchievements()
    {
        // Next is hidden on the last page and Previous is hidden on the first page. With a single
        // page, both are hidden.
        this.m_AchievementsNextButton.gameObject.SetActiveRecursively(this.m_iAchievementPage < 
            this.m_iNbAchievementPages - 1);
        this.m_AchievementsPreviousButton.gameObject.SetActiveRecursively(this.m_iAchievementPage > 
            0);

        for (int i = 0; i < ZGGame.NbAchievementsPerPage; i++)
        {
            GameObject achievement = 
                this.m_AchievementSlots[i];
            
            // The global index is the page times the slots per page, plus the slot. For example,
            // with 6 per page, page 2 slot 1 maps to achievement 13.
            int nIndex = this.m_iAchievementPage * ZGGame.NbAchievementsPerPage + i;

            // On the final page, slots past the last achievement are hidden instead of filled.
            if (nIndex < ZGAchievement.Max)
            {
                achievement.SetActiveRecursively(true);

                // Set achievement description.
                SpriteText lblSpriteTextAchievement = 
                    this.GetSpriteText(achievement, "Description");

                object oHint = 
                    ZGAchievement.m_Hints[nIndex];

                if (!(oHint is string))
                {
                    oHint = RuntimeServices.Coerce(oHint, typeof(string));
                }
                lblSpriteTextAchievement.Text = (string)oHint;

                // Set checkbox.
                bool bCompleted = RuntimeServices.UnboxBoolean(
                    this.m_PlayerInfo.m_completedAchievements[nIndex]);

                // The toggle state is 0 for a completed achievement and 1 for one not yet
                // completed.
                this.GetStateToggleButton(achievement, "Checkbox").SetToggleState(!bCompleted ? 1 : 0);
            }
            else
            {
                achievement.SetActiveRecursively(false);
            }
        }
    }
    /// <summary>
    /// Creates a message instance and prefixes a colour tag chosen by iColor. An iColor that
    /// matches none of the five constants leaves the text untagged.
    /// </summary>
    public virtual void AddUpdateMessage(string szMessage, int iColor, AudioClip updateSound)
    {
        Transform newUpdateMessage = UnityEngine.Object.Instantiate(
            this.m_AssetsDB.m_UpdateMessagePrefab, Vector3.zero, Quaternion.identity) as Transform;

        if (iColor == ZGGame.ColorVeryBad)
        {
            szMessage = RuntimeServices.op_Addition("[#FF8888]", szMessage);
        }
        else if (iColor == ZGGame.ColorBad)
        {
            szMessage = RuntimeServices.op_Addition("[#FFCCCC]", szMessage);
        }
        else if (iColor == ZGGame.ColorNeutral)
        {
            szMessage = RuntimeServices.op_Addition("[#FFFFFF]", szMessage);
        }
        else if (iColor == ZGGame.ColorGood)
        {
            szMessage = RuntimeServices.op_Addition("[#CCFFCC]", szMessage);
        }
        else if (iColor == ZGGame.ColorVeryGood)
        {
            szMessage = RuntimeServices.op_Addition("[#88FF88]", szMessage);
        }

        // The alpha starts at 2 rather than 1, which gives the message extra time before it begins
        // to fade below full opacity.
        this.GetSpriteText(newUpdateMessage.gameObject).Text = szMessage;
        (newUpdateMessage.GetComponent(typeof(ZGUpdateMessage))
            as ZGUpdateMessage).m_fAlpha = 2;
            
        // The message stays inactive and unparented until UpdateUpdateMessages releases it.
        newUpdateMessage.gameObject.SetActiveRecursively(false);

        // The two lists are appended together so that the same index describes one message and its
        // sound. UpdateUpdateMessages removes from the front of both.
        this.m_UpdateMessages.Add(newUpdateMessage);
        this.m_UpdateMessageSounds.Add(updateSound);
    }
    /// <summary>
    /// Destroys both the messages already shown in the container and those still queued, then
    /// empties both queues.
    /// </summary>
    public virtual void ClearUpdateMessages()
    {
        foreach (Transform child in this.m_UpdateMessageContainer.transform)
        {
            // Materials are released through TryDestroyMaterialRecursively before each object is
            // destroyed.
            this.TryDestroyMaterialRecursively(child);
            UnityEngine.Object.Destroy(child.gameObject);
        }

        for (int i = 0; i < this.m_UpdateMessages.length; i++)
        {
            Transform message = this.m_UpdateMessages[i] as Transform;
            this.TryDestroyMaterialRecursively(message);
            UnityEngine.Object.Destroy(message.gameObject);
        }
        this.m_UpdateMessages.Clear();
        this.m_UpdateMessageSounds.Clear();

        // After a clear, the next queued message waits a full interval before it appears.
        this.m_fUpdateMessageDelay = UpdateMessageDelay;
    }
    /// <summary>
    /// Runs each frame. It is skipped entirely in the reaction section, which freezes both the
    /// queue and the fading.
    /// </summary>
    public virtual void UpdateUpdateMessages(float fDeltaTime)
    {
        if (this.m_iSection == ZGGame.Section_Reaction)
        {
            return;
        }
        // The delay counts down and is clamped at 0. When it reaches 0 and the queue is not empty,
        // the front message is shown and the delay restarts, so at most one message appears per
        // UpdateMessageDelay.
        this.m_fUpdateMessageDelay = Mathf.Max(this.m_fUpdateMessageDelay - fDeltaTime, 0.0f);
        if (this.m_fUpdateMessageDelay == 0 && this.m_UpdateMessages.length > 0)
        {
            Transform message = this.m_UpdateMessages[0] as Transform;
            message.gameObject.SetActiveRecursively(true);
            message.parent = this.m_UpdateMessageContainer.transform;
            this.m_UpdateMessages.RemoveAt(0);
            this.m_fUpdateMessageDelay = UpdateMessageDelay;

            // The sound at index 0 pairs with the message that was just dequeued.
            this.PlaySFXSound(this.m_UpdateMessageSounds[0] as AudioClip);
            this.m_UpdateMessageSounds.RemoveAt(0);
        }
        int numAlphaZero = 0;
        int childIndex = 0;
        foreach (Transform child in this.m_UpdateMessageContainer.transform)
        {
            // Children are stacked downward, one UpdateMessageHeight apart, in enumeration order.
            // The x position is reset to 0.
            float yPos = childIndex * -UpdateMessageHeight;

            Vector3 vec = child.localPosition;
            vec.y = (yPos);
            child.localPosition = vec;

            Vector3 vec2 = child.localPosition;
            vec2.x = 0;
            child.localPosition = vec2;

            ZGUpdateMessage message = 
                (ZGUpdateMessage)child.GetComponent(typeof(ZGUpdateMessage));

            // Each child fades at UpdateMessageAlphaRate per second. Starting from 2, it reaches 0
            // after 2 / rate seconds; for example, a rate of 0.5 takes 4 seconds.
            message.m_fAlpha = Mathf.Max(message.m_fAlpha - UpdateMessageAlphaRate * fDeltaTime, 0.0f);
            Color color = child.renderer.material.color;
            color.a = (message.m_fAlpha);
            child.renderer.material.color = color;
            if (message.m_fAlpha == 0)
            {
                numAlphaZero = numAlphaZero + 1;
            }
            childIndex = childIndex + 1;
        }
        // Children are destroyed only once all of them are fully transparent, so faded messages
        // keep their slots until the last one finishes. With no children, the counts are 0 == 0
        // and the loop does nothing.
        if (numAlphaZero == this.m_UpdateMessageContainer.transform.childCount)
        {
            foreach (Transform child in this.m_UpdateMessageContainer.transform)
            {
                this.TryDestroyMaterialRecursively(child);
                UnityEngine.Object.Destroy(child.gameObject);
            }
        }
    }
    /// <summary>
    /// Splits the text into the display lines that m_Subtitles lays out, and places each line in
    /// the scroll list as its own item.
    /// </summary>
    public virtual void SetSubtitles(string szSubtitles)
    {
        this.m_szSubtitles = szSubtitles;
        this.m_Subtitles.Text = this.m_szSubtitles;
        this.m_SubtitlesList.ClearList(true);
        // The list and bar are visible only for non-empty text with subtitles enabled. The lines
        // are still built when they are hidden.
        this.m_SubtitlesList.gameObject.SetActiveRecursively(szSubtitles != string.Empty && this.m_PlayerInfo.m_bSubtitles);
        this.m_SubtitlesBar.SetActiveRecursively(szSubtitles != string.Empty && this.m_PlayerInfo.m_bSubtitles);
        this.m_SubtitleLines.Clear();
        int currentLine = -1;

        // Asks, for each character, which display line it falls on. A new item is added whenever
        // the line number changes.
        for (int i = 0; i < this.m_szSubtitles.Length; i = i + 1)
        {
            int lineNbr = default(int);
            int charIndexStart = default(int);
            int charIndexEnd = default(int);
            this.m_Subtitles.GetDisplayLineCount(i, 
                ref lineNbr, ref charIndexStart, ref charIndexEnd);

            if (lineNbr != currentLine)
            {
                currentLine = lineNbr;
                // The end index is inclusive, hence the +1. For example, a line spanning 0..11
                // takes Substring(0, 12) of the plain text.
                string sLine = this.m_Subtitles.PlainText.Substring(charIndexStart,
                    charIndexEnd - charIndexStart + 1);

                this.m_SubtitleLines.Add(sLine);

                UIListItemContainer lineItemContainer = (UIListItemContainer)
                    (UnityEngine.Object.Instantiate(this.m_AssetsDB.m_SubtitleLinePrefab, Vector3.zero, 
                    Quaternion.identity) as Transform).GetComponent(typeof(UIListItemContainer));

                this.GetSpriteText(lineItemContainer.gameObject, "Text").Text = sLine;

                this.m_SubtitlesList.AddItem(lineItemContainer.gameObject);
            }
        }

        // Resets the list to the top, then syncs it with the current voice position.
        this.m_SubtitlesList.ScrollListTo(0.0f);

        this.UpdateSubtitles();
    }
    /// <summary>
    /// Maps voice playback to the scroll position while leaving the first and last 5 seconds out.
    /// For example, a 30 s clip at 15 s gives (15−5)/(30−10) = 0.5. Nothing happens when the text
    /// is empty or the voice is not playing.
    /// </summary>
    public virtual void UpdateSubtitles()
    {
        if (this.m_szSubtitles != string.Empty && this.m_VoicesSoundSource.isPlaying)
        {
            float fPercent = Mathf.Clamp((this.m_VoicesSoundSource.time - 
                5) / (this.m_VoicesSoundSource.clip.length -
                10), 0.0f, 
                1.0f);

            this.m_SubtitlesList.ScrollListTo(fPercent);
        }
    }
    /// <summary>
    /// The head counts as dead if its health is 0, if any of its bullet, rifle, m_iMGBursts or
    /// arrow counts is above zero, or if it is drilled or ripped off. The checks stop at the first
    /// true result.
    /// </summary>
    public virtual bool IsZombieDead()
    {
        bool bDead = this.m_PlayerInfo.m_HeadDamageInfo.m_iHealth == 0;

        if (!bDead)
        {
            bDead = this.m_PlayerInfo.m_HeadDamageInfo.m_iBullets > 0;
        }
        if (!bDead)
        {
            bDead = this.m_PlayerInfo.m_HeadDamageInfo.m_iRifleShots > 0;
        }
        if (!bDead)
        {
            bDead = this.m_PlayerInfo.m_HeadDamageInfo.m_iMGBursts > 0;
        }
        if (!bDead)
        {
            bDead = this.m_PlayerInfo.m_HeadDamageInfo.m_iArrows > 0;
        }
        if (!bDead)
        {
            bDead = this.m_PlayerInfo.m_HeadDamageInfo.m_bDrilled;
        }
        if (!bDead)
        {
            bDead = this.m_PlayerInfo.m_HeadDamageInfo.m_bRippedOff;
        }
        return bDead;
    }
    /// <summary>
    /// Incapacitated requires both legs at 0 health. One leg alone is not enough.
    /// </summary>
    public virtual bool IsZombieIncapacitated()
    {
        bool bincapacitated = 
            this.m_PlayerInfo.m_LeftLegDamageInfo.m_iHealth == 0;

        if (bincapacitated)
        {
            bincapacitated = (this.m_PlayerInfo.m_RightLegDamageInfo.m_iHealth == 0);
        }
        return bincapacitated;
    }
    /// <summary>
    /// Moods below 20 are always aggressive and moods above 80 are always passive. From 35 to 65
    /// the result is normal. The two bands in between blend at random.
    /// </summary>
    public virtual int GetSpecimenMood()
    {
        int iMood = ZGGame.Mood_Normal;

        if (this.m_PlayerInfo.m_fMood < 20)
        {
            iMood = ZGGame.Mood_Agressive;
        }
        else if (this.m_PlayerInfo.m_fMood > 80)
        {
            iMood = ZGGame.Mood_Passive;
        }
        else if (this.m_PlayerInfo.m_fMood > 65)
        {
            // Between 65 and 80, the chance of passive is (mood−65)/15. For example, mood 71 gives
            // 0.4 passive.
            iMood = (UnityEngine.Random.value >= (this.m_PlayerInfo.m_fMood - 65) / 15) ? ZGGame.Mood_Normal : ZGGame.Mood_Passive;
        }
        else if (this.m_PlayerInfo.m_fMood < 35)
        {
            // Between 20 and 35, the chance of aggressive is 1−(mood−20)/15. For example, mood 26
            // gives 0.6 aggressive, and mood 20 is always aggressive.
            iMood = (UnityEngine.Random.value >= (this.m_PlayerInfo.m_fMood - 20) / 15) ? ZGGame.Mood_Agressive : ZGGame.Mood_Normal;
        }
        return iMood;
    }
    /// <summary>
    /// Uses the same 50 pivot as the mood text and the new-reaction sounds: below 50 is aggressive,
    /// above 50 is passive, and exactly 50 is normal.
    /// </summary>
    public virtual int GetReactionMood(ZGReaction reaction)
    {
        int iMood = ZGGame.Mood_Normal;
        if (reaction.m_fMoodRequirement < 50)
        {
            iMood = ZGGame.Mood_Agressive;
        }
        else if (reaction.m_fMoodRequirement > 50)
        {
            iMood = ZGGame.Mood_Passive;
        }
        return iMood;
    }
    public virtual void UpdateShownReactions()
    {
        // The label reads "Reactions Shown: n/NbReactionsToShow".
        this.m_ShowingResults.Text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(
            "Reactions Shown: ", this.m_PlayerInfo.m_iReactionsShown), "/"), NbReactionsToShow);
    }
    /// <summary>
    /// Fires timed scripted events while the story voice plays at story level 24: aim after 17 s,
    /// shoot after 18.5 s, and pull after 19.6 s. Each flag makes its event fire once, and this
    /// method never resets them.
    /// </summary>
    public virtual void UpdateStoryDialogEvents()
    {
        if (this.m_VoicesSoundSource.clip == this.m_StoryVoice 
            && this.m_VoicesSoundSource.isPlaying && this.m_PlayerInfo.m_iStoryLevel == 24)
        {
            if (!(this.m_bWoodAimAtZombie) && !(this.m_VoicesSoundSource.time <= 17.0f))
            {
                this.m_WoodArm.gameObject.SetActiveRecursively(true);
                this.m_WoodArm.PlayAnim("Aim");
                this.m_bWoodAimAtZombie = true;
            }
            if (!(this.m_bWoodShootZombie) && !(this.m_VoicesSoundSource.time <= 18.5f))
            {
                this.PlaySFXSound(this.m_AssetsDB.m_WoodPistolSound);
                // Adding a head bullet makes IsZombieDead return true from here on.
                this.m_PlayerInfo.m_HeadDamageInfo.m_iBullets = 
                    this.m_PlayerInfo.m_HeadDamageInfo.m_iBullets + 1;
                this.DoFlash(1.0f, 0.25f);
                this.m_WoodArm.PlayAnim("Fire");
                UnityScript.Lang.Array anim = this.GetAnimFromData("wood_kill");
                this.m_Zombie.PlayAnimFromData("wood_kill", anim);
                this.m_bWoodShootZombie = true;
            }
            if (!(this.m_bWoodAimDown) && !(this.m_VoicesSoundSource.time <= 19.6f))
            {
                this.m_WoodArm.PlayAnim("Pull");
                this.m_bWoodAimDown = true;
            }
        }
    }
    /// <summary>
    /// Shows the popup transparent and at 0.5 / m_fZoom, then elastically scales it to 1 / m_fZoom
    /// over 1 s. For example, a zoom of 2 grows it from 0.25 to 0.5.
    /// </summary>
    public virtual void DisplayNewReaction(ZGReaction reaction)
    {
        this.m_NewReaction.SetActiveRecursively(true);
        Color nameInitColor = this.m_NewReactionName.renderer.material.color;
        nameInitColor.a = 0;
        this.m_NewReactionName.renderer.material.color = nameInitColor;

        Color labelInitColor = this.m_NewReactionLabel.renderer.material.color;
        labelInitColor.a = 0;
        this.m_NewReactionLabel.renderer.material.color = labelInitColor;

        float size = 0.5f / this.m_fZoom;
        Vector3 vec = this.m_NewReaction.transform.localScale;
        vec.x = (size);

        this.m_NewReaction.transform.localScale = vec;

        Vector3 vec2 = this.m_NewReaction.transform.localScale;
        vec2.y = (size);

        this.m_NewReaction.transform.localScale = vec2;

        this.GetSpriteText(this.m_NewReaction, "Name").Text = reaction.m_szName;

        // m_TweenParams is shared and cleared before each tween, so keys such as oncomplete do not
        // carry over into the next tween.
        this.m_TweenParams.Clear();
        this.m_TweenParams["time"] = 1;
        this.m_TweenParams["scale"] = new Vector3(1 / this.m_fZoom, 1 /  this.m_fZoom, 1.0f);
        this.m_TweenParams["easetype"] = iTween.EaseType.easeOutElastic;
        iTween.ScaleTo(this.m_NewReaction, this.m_TweenParams);

        this.m_TweenParams.Clear();
        this.m_TweenParams["time"] = 1;
        this.m_TweenParams["alpha"] = 1;
        this.m_TweenParams["easetype"] = iTween.EaseType.easeOutElastic;
        // Only the name fade carries a callback, so NewReactionElasticDone runs once per popup.
        this.m_TweenParams["oncomplete"] = "NewReactionElasticDone";
        this.m_TweenParams["oncompletetarget"] = this.gameObject;
        iTween.FadeTo(this.m_NewReactionName, this.m_TweenParams);

        this.m_TweenParams.Clear();
        this.m_TweenParams["time"] = 1;
        this.m_TweenParams["alpha"] = 1;
        this.m_TweenParams["easetype"] = iTween.EaseType.easeOutElastic;
        iTween.FadeTo(this.m_NewReactionLabel, this.m_TweenParams);

        // The sound follows the reaction's mood requirement, using the same 50 pivot.
        if (reaction.m_fMoodRequirement > 50)
        {
            this.PlaySFXSound(this.m_AssetsDB.m_NewReactionPassiveSound);
        }
        else if (reaction.m_fMoodRequirement < 50)
        {
            this.PlaySFXSound(this.m_AssetsDB.m_NewReactionAgressiveSound);
        }
        else
        {
            this.PlaySFXSound(this.m_AssetsDB.m_NewReactionNormalSound);
        }
    }
    /// <summary>
    /// Waits 1 s, then fades the name and label to 0 over 2 s. The name fade calls
    /// NewReactionFadeOut to hide the popup.
    /// </summary>
    public virtual void NewReactionElasticDone()
    {
        this.m_TweenParams.Clear();
        this.m_TweenParams["time"] = 2;
        this.m_TweenParams["delay"] = 1;
        this.m_TweenParams["alpha"] = 0;
        this.m_TweenParams["easetype"] = iTween.EaseType.easeInQuart;
        this.m_TweenParams["oncomplete"] = "NewReactionFadeOut";
        this.m_TweenParams["oncompletetarget"] = this.gameObject;
        iTween.FadeTo(this.m_NewReactionName, this.m_TweenParams);

        this.m_TweenParams.Clear();
        this.m_TweenParams["time"] = 2;
        this.m_TweenParams["delay"] = 1;
        this.m_TweenParams["alpha"] = 0;
        this.m_TweenParams["easetype"] = iTween.EaseType.easeInQuart;
        iTween.FadeTo(this.m_NewReactionLabel, this.m_TweenParams);
    }
    public virtual void NewReactionFadeOut()
    {
        this.m_NewReaction.SetActiveRecursively(false);
    }
    public virtual void OnNoteBackButton()
    {
        // Returns to whatever section was stored in m_iNoteNextSection.
        this.SetSection(this.m_iNoteNextSection);
    }
    /// <summary>
    /// Each checkbox handler plays the writing sound, flips its option, and refreshes the options
    /// panel.
    /// </summary>
    public virtual void OnMusicCB()
    {
        this.PlayWritingSound();
        this.ToggleMusic();
        this.UpdateOptionsPanel();
    }
    public virtual void OnSoundCB()
    {
        this.PlayWritingSound();
        this.ToggleSound();
        this.UpdateOptionsPanel();
    }
    public virtual void OnSubtitlesCB()
    {
        this.PlayWritingSound();
        this.ToggleSubtitles();
        this.UpdateOptionsPanel();
    }
    public virtual void OnVoiceCB()
    {
        this.PlayWritingSound();
        this.ToggleVoice();
        this.UpdateOptionsPanel();
    }
    /// <summary>
    /// Each toggle inverts the stored player flag and routes through the matching setter.
    /// </summary>
    public virtual void ToggleMusic()
    {
        this.SetMusicOn(!this.m_PlayerInfo.m_bMusic);
    }
    public virtual void ToggleSound()
    {
        this.SetSoundsOn(!this.m_PlayerInfo.m_bSound);
    }
    public virtual void ToggleSubtitles()
    {
        this.SetSubtitlesOn(!this.m_PlayerInfo.m_bSubtitles);
    }
    public virtual void ToggleVoice()
    {
        this.SetVoicesOn(!this.m_PlayerInfo.m_bVoice);
    }
    /// <summary>
    /// Each setter stores the flag, saves player info, and then applies the options.
    /// </summary>
    public virtual void SetMusicOn(bool bOn)
    {
        this.m_PlayerInfo.m_bMusic = bOn;
        this.SavePlayerInfo();
        this.ApplyOptions();
    }
    public virtual void SetSoundsOn(bool bOn)
    {
        this.m_PlayerInfo.m_bSound = bOn;
        this.SavePlayerInfo();
        this.ApplyOptions();
    }
    public virtual void SetSubtitlesOn(bool bOn)
    {
        this.m_PlayerInfo.m_bSubtitles = bOn;
        this.SavePlayerInfo();
        this.ApplyOptions();
    }
    public virtual void SetVoicesOn(bool bOn)
    {
        this.m_PlayerInfo.m_bVoice = bOn;
        this.SavePlayerInfo();
        this.ApplyOptions();
    }
}
