/*
 * Asset loading, list item UI building and one-time tutorial messages for the game. Bundles load
 * in two steps: each Load call starts a WWW download of a ".unity3d" file under m_szBundlePath,
 * the matching End call reads that bundle's main asset, and the Unload calls destroy the instances
 * and unload the bundle. The animation bundle's text is cached by EndLoadAnimContainer and then
 * parsed by GetAnimFromData. Each tutorial message checks a seen flag in m_PlayerInfo, shows a lab
 * message box, sets the flag and saves. SetRoomMode swaps the lab and selection room instances and
 * caches their child objects.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class ZGGame : DTMonoBehaviour {
	
	/// <summary>
	/// True only when every entry in AllJawBreakTypes has been seen. It returns false at the first
	/// unseen type, and an empty list gives true.
	/// </summary>
	public virtual bool AreAllBreakJawTypesSeen() {		
		for(int i = 0; i < AllJawBreakTypes.length; ++i) {
			string szType = (string)AllJawBreakTypes[i];
			if (!m_PlayerInfo.HasSeenKillType(szType))
				return false;
		}
		return true;
	}
	
	public virtual float GetCompletion() {
		// Actions and reactions are capped at their totals, but tapes, notes and achievements are
		// not, so the final Mathf.Min keeps the result at 1 or below. Example: totals 100, 20, 5
		// and 5 with Max 11 give 140; a player with 120 actions, 10 reactions, 3 tapes, 2 notes
		// and 4 achievements scores 100+10+3+2+4 = 119, which gives 0.85.
		float fTotal = m_iTotalActions + m_iTotalReactions + m_iTotalTapes + m_iTotalNotes + (ZGAchievement.Max-1); // -1 because Max counts for enum
		float fCompletion = Mathf.Min(m_PlayerInfo.m_iTotalActions, m_iTotalActions) + Mathf.Min(m_PlayerInfo.m_SeenReactions.length, m_iTotalReactions) + m_PlayerInfo.m_iTotalTapes + m_PlayerInfo.m_iTotalNotes + m_PlayerInfo.GetNbCompletedAchievements();
		return Mathf.Min(fCompletion/fTotal, 1);
	}
	
	public virtual void TryDisplayMaxRPMessage(int iCost) {
		// The message is skipped while another message box is open, once it has been seen, and
		// before story level 5.
		if (!m_MessageBox.active && !m_PlayerInfo.m_bSeenMaxRPMessage && m_PlayerInfo.m_iStoryLevel >= 5) {
			// Example: MaxPoints 100 with a modifier of 1.5 rounds to 150, so a cost of 160 shows
			// the message.
			int iMaxRP = Mathf.RoundToInt(MaxPoints*GetTechniqueModifier(Technique_MaxRP));
			if (iCost > iMaxRP) {
				ShowLabMessageBox("Maximum RP Exceeded", "You should research your Maximum RP technique.", string.Empty);
				// The flag is set and saved straight away, so the message shows only once.
				m_PlayerInfo.m_bSeenMaxRPMessage = true;
				SavePlayerInfo();
			}
		}
	}
	
	public virtual void TryDisplayItemInfoMessage() {
		// The message also needs more than 50 total actions.
		if (!m_MessageBox.active && !m_PlayerInfo.m_bSeenItemInfoMessage && m_PlayerInfo.m_iStoryLevel >= ItemResearchStoryLevel && m_PlayerInfo.m_iTotalActions > 50) {
			ShowLabMessageBox("Item Research", "Press and hold an item to access its information and research it.", string.Empty);
			m_PlayerInfo.m_bSeenItemInfoMessage = true;
			SavePlayerInfo();
		}
	}
	
	public virtual void TryDisplayCheckObjectivesMessage() {
		if (!m_MessageBox.active && !m_PlayerInfo.m_bSeenCheckObjectivesMessage) {
			ShowLabMessageBox("Know what to do", "Check your research objectives after each log.", string.Empty);
			m_PlayerInfo.m_bSeenCheckObjectivesMessage = true;
			SavePlayerInfo();
		}
	}
	
	/// <summary>
	/// A null array adds nothing. Otherwise each clip is added in array order, and the same holds
	/// for the two sibling helpers below.
	/// </summary>
	public virtual void InitRandomHatFromAudioClipArray(RandomHat randomHat, AudioClip[] audioClips) {
		if (audioClips != null) {
			for (int i = 0; i < audioClips.Length; ++i)
				randomHat.AddValue(audioClips[i]);
		}
	}
	
	public virtual void InitRandomHatFromPrefabArray(RandomHat randomHat, Transform[] prefabs) {
		if (prefabs != null) {
			for (int i = 0; i < prefabs.Length; ++i) {
				randomHat.AddValue(prefabs[i]);
			}
		}
	}
	
	public virtual void InitSequentialArrayFromAudioClipArray(SequentialArray array, AudioClip[] audioClips) {
		if (audioClips != null) {
			for (int i = 0; i < audioClips.Length; ++i)
				array.AddValue(audioClips[i]);
		}
	}
	
	public virtual void SetupItemIcon(GameObject listItem, string szName) {
		// Names with no entry in m_ItemIconsHash get no icon.
		if (m_ItemIconsHash.ContainsKey(szName)) {
			Transform itemIconPrefab = (Transform)m_ItemIconsHash[szName];
			// The icon is placed at z-1, while the panels below use z+1, so the icon and the
			// panels sit on opposite sides of the list item in depth.
			Transform itemIcon = (Transform)Instantiate(itemIconPrefab, new Vector3(listItem.transform.position.x, listItem.transform.position.y, listItem.transform.position.z-1), Quaternion.identity);
			itemIcon.parent = listItem.transform;
		}
	}

	public virtual void SetupItemPanel(GameObject listItem, string szName, string szCost) {
		GameObject itemPanel = (Instantiate(m_AssetsDB.m_ItemPanelPrefab, new Vector3(listItem.transform.position.x, listItem.transform.position.y, listItem.transform.position.z+1), Quaternion.identity) as Transform).gameObject;
		SpriteText text = GetSpriteText(itemPanel, "Name");
		text.Text = szName;
		// A name that fits on one line gets a leading newline, which pushes it down one line.
		if (text.GetDisplayLineCount() == 1)
			text.Text = "\n" + szName;
		GetSpriteText(itemPanel, "Cost").Text = szCost;
		// Assigning the parent keeps the world position set by Instantiate.
		itemPanel.transform.parent = listItem.transform;
	}
	
	public virtual void SetupItemSimplePanel(GameObject listItem, string szName) {
		GameObject itemPanel = (Instantiate(m_AssetsDB.m_ItemSimplePanelPrefab, new Vector3(listItem.transform.position.x, listItem.transform.position.y, listItem.transform.position.z+1), Quaternion.identity) as Transform).gameObject;
		SpriteText text = GetSpriteText(itemPanel, "Name");
		text.Text = szName;
		if (text.GetDisplayLineCount() == 1)
			text.Text = "\n" + szName;
		itemPanel.transform.parent = listItem.transform;
	}
	
	public virtual void SetupTechniqueLevelPanel(GameObject listItem, string szName) {
		GameObject techniqueLevelPanel = (Instantiate(m_AssetsDB.m_TechniqueLevelPanelPrefab, new Vector3(listItem.transform.position.x, listItem.transform.position.y, listItem.transform.position.z+1), Quaternion.identity) as Transform).gameObject;
		SpriteText text = GetSpriteText(techniqueLevelPanel, "Name");
		text.Text = szName;
		techniqueLevelPanel.transform.parent = listItem.transform;
	}

	public virtual void SetupAmmoPanel(GameObject listItem, string szName) {
		GameObject ammoPanel = (Instantiate(m_AssetsDB.m_AmmoPanelPrefab, new Vector3(listItem.transform.position.x, listItem.transform.position.y, listItem.transform.position.z+1), Quaternion.identity) as Transform).gameObject;
		SpriteText text = GetSpriteText(ammoPanel, "Name");
		text.Text = szName;
		ammoPanel.transform.parent = listItem.transform;
	}
	
	public virtual void SetupRefillPanel(GameObject listItem, string szName) {
		GameObject refillPanel = (Instantiate(m_AssetsDB.m_RefillPanelPrefab, new Vector3(listItem.transform.position.x, listItem.transform.position.y, listItem.transform.position.z+1), Quaternion.identity) as Transform).gameObject;
		SpriteText text = GetSpriteText(refillPanel, "Name");
		text.Text = szName;
		refillPanel.transform.parent = listItem.transform;
	}
	
	/// <summary>
	/// Walks up from the object through its parents until a UIListItemContainer is found. It
	/// returns null if the root is passed without finding one.
	/// </summary>
	public virtual UIListItemContainer GetListItemContainer(IUIObject @object) {
		Transform objectTransform = @object.transform;
		UIListItemContainer parentContainer = objectTransform.GetComponent(typeof(UIListItemContainer)) as UIListItemContainer;
		while (parentContainer == null && objectTransform != null) {
			objectTransform = objectTransform.parent;
			parentContainer = objectTransform != null ? objectTransform.GetComponent(typeof(UIListItemContainer)) as UIListItemContainer : null;
		}
		return parentContainer;
	}
	
	public virtual void UnloadItemAssets() {
		// Remove from 3d
        m_Zombie.RemoveParts(m_ItemAssets, true);
		m_ItemAssets.Clear();
        // destroy unused materials
        TryDestroyMaterialRecursively(m_ItemAssetsContainer.transform);
		Destroy(m_ItemAssetsContainer.gameObject);
		m_ItemAssetsContainer = null;
		// Unload(true) also unloads objects loaded from the bundle, so it comes after the instance
		// is destroyed. m_ItemAssetsWWW must have been finished by EndLoadItemAssets.
		m_ItemAssetsWWW.assetBundle.Unload(true);
		m_ItemAssetsWWW = null;
	}

	public virtual AudioClip LoadSoundFromPrefab(Transform prefab) {
		// Only one instance is kept, and the earlier one is destroyed before the new one is made.
		if (m_SoundFromPrefab) {
			Destroy(m_SoundFromPrefab.gameObject);
			m_SoundFromPrefab = null;
		}
		m_SoundFromPrefab = (Transform)Instantiate(prefab);
		return m_SoundFromPrefab.audio.clip;
	}

	public virtual void LoadItemAssets(string szName) {
		// Only starts the download. For example, szName "Saw" requests m_szBundlePath +
		// "ItemAssetsSaw.unity3d", and EndLoadItemAssets must run later to use it.
		m_ItemAssetsWWW = new WWW(m_szBundlePath+"ItemAssets"+szName+".unity3d");
	}
	
	public virtual void EndLoadItemAssets() {
		GameObject assetBundleContainer = (GameObject)m_ItemAssetsWWW.assetBundle.mainAsset;
		m_ItemAssetsContainer = (Instantiate(assetBundleContainer) as GameObject).transform;
		
		// Add parts
		Transform assets = m_ItemAssetsContainer.Find("Parts");
	    // Each child of "Parts" is recorded so that UnloadItemAssets can remove the same parts
	    // from the zombie.
	    foreach (Transform obj in assets) {
			m_ItemAssets.Add(obj);
		}
		m_Zombie.AddParts(assets);
	}
	
	public virtual void LoadAnimContainer(string szName) {
		// Asking for the loaded name again keeps the cached bundle and data. The old bundle is
		// unloaded only if EndLoadAnimContainer had set m_AnimContainer.
		if (szName != m_szAnimContainerName) {
			m_szAnimContainerName = szName;
			if (m_AnimContainer) {
				m_AnimContainer = null;
				m_AnimContainerWWW.assetBundle.Unload(true);
				m_AnimContainerWWW = null;
			}
			m_AnimContainerWWW = new WWW(m_szBundlePath+"Anims"+szName+".unity3d");
		}
	}
	
	public virtual void EndLoadAnimContainer() {
		m_AnimContainer = m_AnimContainerWWW.assetBundle.mainAsset as TextAsset;
		// GetAnimFromData parses this cached text.
		m_szAnimContainerData = m_AnimContainer.text;
	}

	public virtual void LoadSoundContainer(string szName) {
		m_SoundContainerWWW = new WWW(m_szBundlePath+"Sounds"+szName+".unity3d");
	}
	
	public virtual void EndLoadSoundContainer() {
		// On a download error no container is made, and m_SoundContainer keeps its old value.
		if (m_SoundContainerWWW.error == null) {
			GameObject container = (GameObject)m_SoundContainerWWW.assetBundle.mainAsset;
			m_SoundContainer = (Instantiate(container) as GameObject).transform;
		}
	}
	
	public virtual void UnloadSoundContainer() {
		// Nothing is unloaded unless EndLoadSoundContainer created a container.
		if (m_SoundContainer) {
			Destroy(m_SoundContainer.gameObject);
			m_SoundContainer = null;
			m_SoundContainerWWW.assetBundle.Unload(true);
			m_SoundContainerWWW = null;
		}
	}
	
	public virtual AudioClip LoadVoiceFromPrefab(Transform prefab) {
		// This method and LoadVoiceArrayFromPrefab share one cache. The same prefab reuses the
		// instance, while a different prefab destroys the old instance first.
		if (prefab != m_VoicePrefab) {
			m_VoicePrefab = prefab;
			if (m_LoadedVoicePrefab)
				Destroy(m_LoadedVoicePrefab.gameObject);
			m_LoadedVoicePrefab = Instantiate(prefab) as Transform;
		}
		return m_LoadedVoicePrefab.audio.clip;
	}
	
	public virtual AudioClip[] LoadVoiceArrayFromPrefab(Transform prefab) {
		if (prefab != m_VoicePrefab) {
			m_VoicePrefab = prefab;
			if (m_LoadedVoicePrefab)
				Destroy(m_LoadedVoicePrefab.gameObject);
			m_LoadedVoicePrefab = Instantiate(prefab) as Transform;
		}
		// The prefab must carry a ZGSoundContainerGenericArray component.
		return ((ZGSoundContainerGenericArray)m_LoadedVoicePrefab.GetComponent(typeof(ZGSoundContainerGenericArray))).m_Sounds;
	}
	
	public virtual void SetRoomMode(bool bLab) {
		// Nothing happens when the mode is unchanged. Otherwise the other room is destroyed and
		// its cached references are nulled before the new room is built.
		if (bLab != m_bRoomIsLab) {
			m_bRoomIsLab = bLab;
			if (m_bRoomIsLab) {

				if (m_SelectionRoom) {
					Destroy(m_SelectionRoom.gameObject);
					m_SelectionRoom = null;
					m_SelectionRoomBG = null;
					m_SelectionRoomFG = null;
					m_SelectionRoomZombies1 = null;
					m_SelectionRoomZombies2 = null;
				}

				m_LabRoom = Instantiate(m_LabRoomPrefab) as Transform;
				m_Room = m_LabRoom.Find("Room").gameObject;
				m_MenuBase = m_LabRoom.Find("Room/Base").gameObject;
				m_MenuUnderground1 = m_LabRoom.Find("Room/Underground1").gameObject;
				m_MenuUnderground2 = m_LabRoom.Find("Room/Underground2").gameObject;
				m_MenuUnderground2_2 = m_LabRoom.Find("Room/Underground2_2").gameObject;
				m_MenuUnderground3 = m_LabRoom.Find("Room/Underground3").gameObject;
				m_MenuUnderground4 = m_LabRoom.Find("Room/Underground4").gameObject;
				// The room's starting height is recorded in m_fScenePosY.
				m_fScenePosY = m_Room.transform.position.y;
			}
			else {
				
				if (m_LabRoom) {
					Destroy(m_LabRoom.gameObject);
					m_LabRoom = null;
					m_Room = null;
					m_MenuBase = null;
					m_MenuUnderground1 = null;
					m_MenuUnderground2 = null;
					m_MenuUnderground2_2 = null;
					m_MenuUnderground3 = null;
					m_MenuUnderground4 = null;
				}
				
				m_SelectionRoom = Instantiate(m_SelectionRoomPrefab) as Transform;
				m_SelectionRoomBG = m_SelectionRoom.Find("SelectionRoomBG").gameObject;
				m_SelectionRoomFG = m_SelectionRoom.Find("SelectionRoomFG").gameObject;
				m_SelectionRoomZombies1 = m_SelectionRoom.Find("SelectionRoomZombies1").gameObject;
				m_SelectionRoomZombies2 = m_SelectionRoom.Find("SelectionRoomZombies2").gameObject;
				// The starting x of each selection room layer is recorded.
				m_fSelectionRoomBGPosX = m_SelectionRoomBG.transform.position.x;
				m_fSelectionRoomFGPosX = m_SelectionRoomFG.transform.position.x;
				m_fSelectionRoomZombies1PosX = m_SelectionRoomZombies1.transform.position.x;
				m_fSelectionRoomZombies2PosX = m_SelectionRoomZombies2.transform.position.x;
			}
		}
	}
	
	public virtual UnityScript.Lang.Array GetAnimFromData(string szAnim) {
		m_AnimData.Clear();
		// The data is read as bracketed tokens, such as "[Walk][0.5][A][B][End]". The search
		// begins at the named header and stops at the first "[End]" after it. If the name is not
		// found, start is -1, the loop never runs, and the method returns null.
		int start = m_szAnimContainerData.IndexOf("["+szAnim+"]");
		int end = m_szAnimContainerData.IndexOf("[End]", start+1);
		int step = 1;
		while(start != -1 && start < end) {
			// The first token after the header (step 2) is parsed as a float, and later tokens are
			// kept as strings. The example yields 0.5, "A", "B", then the loop exits when start
			// reaches "[End]".
			step += 1;
			start = m_szAnimContainerData.IndexOf("[", start+1);
			int finish = m_szAnimContainerData.IndexOf("]", start+1);
			if (start < end) {
				string szValue = m_szAnimContainerData.Substring(start+1, finish-start-1);
				if (step == 2)
					m_AnimData.Add(UnityScript.Lang.UnityBuiltins.parseFloat(szValue));
				else
					m_AnimData.Add(szValue);
			}
		}
		// The same m_AnimData array is reused and cleared on each call, so its contents change
		// with the next call. An empty result gives null.
		return m_AnimData.length > 0 ? m_AnimData : null;
	}
}
