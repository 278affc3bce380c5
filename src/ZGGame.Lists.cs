/*
 * Handles game startup, the per-frame update, and building and clearing the scrolling menu lists.
 * Start parks every list, panel and back button at a hidden height and switches off targets and
 * overlays. It then places the zombie container, enters menu mode and starts loading a zombie;
 * EndLoadFirstZombie finishes that load and decides whether the zombie is shown. Update ticks
 * shared systems every frame and adds mode-specific research, story and ambient-sound work. Each
 * Unload method saves its list's scroll position before clearing it, and the matching Load method
 * rebuilds the items, gated by story level, then scrolls back to that position.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public partial class ZGGame	: DTMonoBehaviour
{
	////////////////
	// Start, End //
	////////////////
	public override void	Start()
	{
		// Ugly UI setup...
		m_ListMenu.transform.position				= new Vector3( m_ListMenu.transform.position.x,				HiddenListPosY,							m_ListMenu.transform.position.z				);
		// Like the menu list, each list keeps its scene x and z and only has its y moved to
		// HiddenListPosY, so all lists start at the same hidden height.
		m_ListWeapons.transform.position			= new Vector3( m_ListWeapons.transform.position.x,			HiddenListPosY,							m_ListWeapons.transform.position.z			);
		m_ListFood.transform.position				= new Vector3( m_ListFood.transform.position.x,				HiddenListPosY,							m_ListFood.transform.position.z				);
		m_ListObjects.transform.position			= new Vector3( m_ListObjects.transform.position.x,			HiddenListPosY,							m_ListObjects.transform.position.z			);
		m_ListResearch.transform.position			= new Vector3( m_ListResearch.transform.position.x,			HiddenListPosY,							m_ListResearch.transform.position.z			);
		m_ListResearchItems.transform.position		= new Vector3( m_ListResearchItems.transform.position.x,	HiddenListPosY,							m_ListResearchItems.transform.position.z	);
		m_ListResearchTechniques.transform.position	= new Vector3( m_ListResearchTechniques.transform.position.x,	HiddenListPosY,							m_ListResearchTechniques.transform.position.z	);
		m_ListData.transform.position				= new Vector3( m_ListData.transform.position.x,				HiddenListPosY,							m_ListData.transform.position.z				);
		m_ListDataLogs.transform.position			= new Vector3( m_ListDataLogs.transform.position.x,			HiddenListPosY,							m_ListDataLogs.transform.position.z			);
		m_ListDataTapes.transform.position			= new Vector3( m_ListDataTapes.transform.position.x,			HiddenListPosY,							m_ListDataTapes.transform.position.z			);
		m_ListDataNotes.transform.position			= new Vector3( m_ListDataNotes.transform.position.x,			HiddenListPosY,							m_ListDataNotes.transform.position.z			);
		// The research panel uses its own hidden height rather than the shared list height.
		m_ResearchPanel.transform.position			= new Vector3( m_ResearchPanel.transform.position.x,			HiddenResearchPanelPosY,				m_ResearchPanel.transform.position.z			);
		
		// The select-new-zombie prompt is parked at GoToStorageRoomHiddenPosY, not at the list
		// height.
		m_SelectNewZombie.transform.position		= new Vector3( m_SelectNewZombie.transform.position.x,		GoToStorageRoomHiddenPosY,				m_SelectNewZombie.transform.position.z			);

		// Each back button has scriptWithMethodToInvoke cleared and sits BackButtonPosYOffset away
		// from the hidden list height, so it starts hidden alongside the lists.
		m_BackToMenuButton.scriptWithMethodToInvoke					= null;												m_BackToMenuButton.transform.position						= new Vector3( m_BackToMenuButton.transform.position.x,						HiddenListPosY + BackButtonPosYOffset,	m_BackToMenuButton.transform.position.z						);
		m_BackToWeaponsButton.scriptWithMethodToInvoke				= null;												m_BackToWeaponsButton.transform.position					= new Vector3( m_BackToWeaponsButton.transform.position.x,					HiddenListPosY + BackButtonPosYOffset,	m_BackToWeaponsButton.transform.position.z					);
		m_BackToResearchButton.scriptWithMethodToInvoke				= null;												m_BackToResearchButton.transform.position					= new Vector3( m_BackToResearchButton.transform.position.x,					HiddenListPosY + BackButtonPosYOffset,	m_BackToResearchButton.transform.position.z					);
		m_BackToDataButton.scriptWithMethodToInvoke					= null;												m_BackToDataButton.transform.position						= new Vector3( m_BackToDataButton.transform.position.x,						HiddenListPosY + BackButtonPosYOffset,	m_BackToDataButton.transform.position.z						);

		// Notepad and recorder each have their own hidden height.
		m_Notepad.transform.position							= new Vector3( m_Notepad.transform.position.x,							NotePadHiddenPosY,						m_Notepad.transform.position.z							);
		m_Recorder.transform.position							= new Vector3( m_Recorder.transform.position.x,							RecorderHiddenPosY,						m_Recorder.transform.position.z							);

		// All eight hit targets, body parts plus ground, start disabled together with their
		// children.
		m_HeadTarget.gameObject.SetActiveRecursively( false );
		m_TorsoTarget.gameObject.SetActiveRecursively( false );
		m_LeftArmTarget.gameObject.SetActiveRecursively( false );
		m_RightArmTarget.gameObject.SetActiveRecursively( false );
		m_LeftLegTarget.gameObject.SetActiveRecursively( false );
		m_RightLegTarget.gameObject.SetActiveRecursively( false );
		m_LegsTarget.gameObject.SetActiveRecursively( false );
		m_GroundTarget.gameObject.SetActiveRecursively( false );

		UpdateResearchLabels();

		// Ugly UI setup...
		SetRoomMode( true );

		m_MenuBarA.transform.position						= new Vector3( m_MenuBarA.transform.position.x,							HiddenListPosY,							m_MenuBarA.transform.position.z			);
		m_MenuBarB.transform.position						= new Vector3( m_MenuBarB.transform.position.x,							HiddenListPosY,							m_MenuBarB.transform.position.z			);
		// The flag is set to false because both menu bars were just parked at the hidden height.
		m_bMenuBarAUp = false;

		m_Subtitles.gameObject.SetActiveRecursively( false );
		m_SubtitlesList.gameObject.SetActiveRecursively( false );
		m_SubtitlesBar.SetActiveRecursively( false );
		// Subtitle text is emptied as well as hidden, so nothing stale shows when subtitles are
		// re-enabled.
		SetSubtitles( String.Empty );
		m_ShowingResults.gameObject.SetActiveRecursively( false );
		m_DirectSpecimenStats.gameObject.SetActiveRecursively( false );
		m_WoodArm.gameObject.SetActiveRecursively( false );
		m_KillSequence.gameObject.SetActiveRecursively( false );

		// This object listens for animation events from the wood arm and the kill sequence, even
		// though both were just disabled.
		m_WoodArm.AddEventListener( DTFlashAnimator.Event_AnimEvent, this );
		m_KillSequence.AddEventListener( DTFlashAnimator.Event_AnimEvent, this );
		
		m_NewReaction.SetActiveRecursively( false );
		
		// An m_iZombie of -1 means there is no current zombie. In that case the resume button is
		// hidden and its grey text gets alpha 0; otherwise the text has alpha 1.
		m_MenuResumeButton.gameObject.SetActiveRecursively( m_PlayerInfo.m_iZombie != -1 );
		m_MenuResumeButton.transform.Find("Text").renderer.material.color = new Color( 0.5f, 0.5f, 0.5f, m_PlayerInfo.m_iZombie == -1 ? 0 : 1 );

		// The two credit columns are matched line by line, 11 lines each, so the blank lines in
		// the left text keep each heading level with its entries on the right.
		m_NotepadCreditsLeft.Text = "Programming\nArtwork\nMusic\n\nVoices\n\n\n\n\n\nSponsor";
		m_NotepadCreditsRight.Text = "Coder One\nArtist Two\nBand Three\nCoder One\nVoice Four\nVoice Five\nVoice Six\nVoice Seven\nVoice Eight\nArtist Two\nsponsor.example";
		
		// The container is moved one axis at a time to (ZombiePosX, ZombiePosY, ZombiePosZ). Each
		// step reads back the position written by the step before it.
		m_ZombieContainer.transform.position			= new Vector3( ZombiePosX,								m_ZombieContainer.transform.position.y,	m_ZombieContainer.transform.position.z	);
		m_ZombieContainer.transform.position			= new Vector3( m_ZombieContainer.transform.position.x,	ZombiePosY,								m_ZombieContainer.transform.position.z	);
		m_ZombieContainer.transform.position			= new Vector3( m_ZombieContainer.transform.position.x,	m_ZombieContainer.transform.position.y,	ZombiePosZ								);

		// The x and y are cached from the placed container. m_fOriginalZombiePosX keeps the
		// starting x so EndLoadFirstZombie can return the container to it.
		m_fZombiePosX	= m_ZombieContainer.transform.position.x;
		m_fZombiePosY	= m_ZombieContainer.transform.position.y;

		m_fOriginalZombiePosX = m_fZombiePosX;
		SetMode( Mode_Menu );
		
		DoFlash( 1, 1 );

		// The wind loop only starts when the sound option is on.
		if ( m_PlayerInfo.m_bSound )	m_AssetsDB.m_WindSoundSource.Play();

		UpdatePointsDisplay();
		UpdateShownReactions();
		UpdateOptionsPanel();
		ApplyOptions();

		// The loading label is shown before loading mode starts, so the first zombie load is
		// visible as loading.
		m_LoadingLabel.SetActiveRecursively( true );
		StartLoadingMode( LoadingMode_FirstZombie );

		// The idle animation container is loaded before the zombie itself.
		LoadAnimContainer( "Idle" );
		// With no current zombie (-1), zombie 0 is still loaded. EndLoadFirstZombie then keeps it
		// inactive, because bActive starts false.
		LoadZombie( m_PlayerInfo.m_iZombie == -1 ? 0 : m_PlayerInfo.m_iZombie );
	}
	
	////////////////////////
	// EndLoadFirstZombie //
	////////////////////////
	public virtual void	EndLoadFirstZombie()
	{
		// Completes the zombie load through EndLoadZombie and then works out visibility. The
		// zombie is shown only if the player has one, it is not dead and it is not incapacitated.
		// The dead and incapacitated checks are skipped once bActive is false.
		EndLoadZombie();

		// Enable zombie if we have one
		bool bActive = m_PlayerInfo.m_iZombie != -1;
		if ( bActive ) bActive = !IsZombieDead();
		if ( bActive ) bActive = !IsZombieIncapacitated();
		// SetActiveRecursively is only called when the wanted state differs from the current one.
		if ( bActive != m_Zombie.gameObject.active ) m_Zombie.gameObject.SetActiveRecursively( bActive );
		// Returns the container to the x captured in Start, keeping its current y and z.
		m_ZombieContainer.transform.position = new Vector3( m_fOriginalZombiePosX, m_ZombieContainer.transform.position.y, m_ZombieContainer.transform.position.z );
	}
	
	
	////////////
	// Update //
	////////////
	public override void	Update()
	{
		// Count running touches, workaround for touch-bug...
		int iTouches = 0;
		// Ended or cancelled touches are ignored, so only fingers still down are counted.
		foreach ( Touch t in Input.touches )
		{
			if ( t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled )
				continue;
			++iTouches;	
		}

		// A forced collection runs every 150 frames, but only when no finger is down. If a touch
		// is active on frame 300, the next chance is frame 450.
		if ( iTouches == 0 && Time.frameCount %150 == 0 )
		{
			System.GC.Collect();
		}
		
		// The frame time is read once so every update below advances by the same step.
		float deltaTime = Time.deltaTime;
		UpdateFlash( deltaTime );
		UpdateMessageBox( deltaTime );
		if ( m_iMode == Mode_Play )
		{
			// Research only progresses while the player has a zombie.
			if ( m_PlayerInfo.m_iZombie != -1 )
				UpdateResearch( deltaTime );
			UpdateUpdateMessages( deltaTime );
			UpdateStoryDialogEvents();
		}
		else if ( m_iMode == Mode_SelectZombie )
		{
			UpdateZombieSelectionSliding( deltaTime );
			if ( m_PlayerInfo.m_bSound )
			{
				// All three storage sources share one timer. Each idle source subtracts deltaTime,
				// so with all three idle the timer falls by three frame steps per frame. The first
				// source to reach zero resets the delay to StorageZombieSoundDelayMin plus up to
				// StorageZombieSoundDelayRandom, since Random.value lies in [0,1]. For example, a
				// min of 2 and a random of 3 give 2 to 5 seconds.
				if ( !m_StorageZombieSoundA.isPlaying )
				{
					m_fStorageZombieSoundTimer -= deltaTime;
					if ( !( m_fStorageZombieSoundTimer > 0 ) )
					{
						m_fStorageZombieSoundTimer = StorageZombieSoundDelayMin + Random.value * StorageZombieSoundDelayRandom;
						// GetRandomValue returns an object; the as cast yields null if the value
						// is not an AudioClip.
						m_StorageZombieSoundA.clip = m_StorageZombieSounds.GetRandomValue() as AudioClip;
						m_StorageZombieSoundA.Play();
					}
				}
				if ( !m_StorageZombieSoundB.isPlaying )
				{
					m_fStorageZombieSoundTimer -= deltaTime;
					if ( !( m_fStorageZombieSoundTimer > 0 ) )
					{
						m_fStorageZombieSoundTimer = StorageZombieSoundDelayMin + Random.value * StorageZombieSoundDelayRandom;
						m_StorageZombieSoundB.clip = m_StorageZombieSounds.GetRandomValue() as AudioClip;
						m_StorageZombieSoundB.Play();
					}
				}
				if ( !m_StorageZombieSoundC.isPlaying )
				{
					m_fStorageZombieSoundTimer -= deltaTime;
					if ( !( m_fStorageZombieSoundTimer > 0 ) )
					{
						m_fStorageZombieSoundTimer = StorageZombieSoundDelayMin + Random.value * StorageZombieSoundDelayRandom;
						m_StorageZombieSoundC.clip = m_StorageZombieSounds.GetRandomValue() as AudioClip;
						m_StorageZombieSoundC.Play();
					}
				}
			}
		}
		else if ( m_iMode == Mode_Menu && !m_bMenuSlidingDown && !m_MenuZombieSoundSource.isPlaying && m_PlayerInfo.m_bSound )
		{
			// The menu timer only counts down while the menu is not sliding down, the source is
			// silent and sound is on. Otherwise it pauses at its current value.
			m_fMenuZombieSoundTimer -= deltaTime;
			if ( !( m_fMenuZombieSoundTimer > 0 ) )
			{
				m_fMenuZombieSoundTimer = MenuZombieSoundDelayMin + Random.value * MenuZombieSoundDelayRandom;
				m_MenuZombieSoundSource.clip = m_MenuZombieSounds.GetRandomValue() as AudioClip;
				m_MenuZombieSoundSource.Play();
			}
		}

		// Mixing, recorder, subtitles, music and loading updates run every frame in every mode.
		UpdateSoundMixing();

		UpdateRecorderAnimation();

		UpdateSubtitles();

		UpdateMusic( deltaTime );

		UpdateLoadingMode();

		// Escape, which Unity also reports for the Android back key, quits the application.
		if ( Input.GetKeyDown(KeyCode.Escape) )
			Application.Quit();
	}
	
	//-------------------------------------------------------------------------

	public virtual void UnloadMenuList()
	{
		// Save scroll position
		m_fMenuScroll = m_ListMenu.ScrollPosition;
		// The scroll position is saved before ClearList, which removes the items. The cached
		// references are then nulled so none keeps pointing at a removed item until LoadMenuList
		// creates new ones.
		m_ListMenu.ClearList( true );
		m_MenuItemWeapons				= null;
		m_MenuItemFood					= null;
		m_MenuItemObjects				= null;
		m_MenuItemOptions				= null;
		m_MenuItemResearch				= null;
		m_MenuItemData					= null;
		m_MenuItemObjectives			= null;

		m_MenuItemMenu					= null;
		
		m_MenuItemResearchLabel			= null;
	}
	
	/// <summary>
	/// Builds the menu in a fixed order: Objectives, Weapons, Food, Objects, then Research (story
	/// level 4 or more), then Data (level 3 or more), then Options and Menu. Research is placed
	/// before Data even though Data unlocks first. Items spawn at y -100000, out of view, before
	/// the list lays them out. Below their levels, the Research and Data references and the
	/// research label stay null.
	/// </summary>
	public virtual void	LoadMenuList()
	{
		// One button per item type
		m_MenuItemWeapons		= (Instantiate( m_AssetsDB.m_MenuItemWeaponsPrefab, new Vector3( 0, -100000, 0 ), Quaternion.identity ) as Transform).gameObject;
		m_MenuItemFood			= (Instantiate( m_AssetsDB.m_MenuItemFoodPrefab, new Vector3( 0, -100000, 0 ), Quaternion.identity ) as Transform).gameObject;
		m_MenuItemObjects		= (Instantiate( m_AssetsDB.m_MenuItemObjectsPrefab, new Vector3( 0, -100000, 0 ), Quaternion.identity ) as Transform).gameObject;
		m_MenuItemOptions		= (Instantiate( m_AssetsDB.m_MenuItemOptionsPrefab, new Vector3( 0, -100000, 0 ), Quaternion.identity ) as Transform).gameObject;
		m_MenuItemObjectives	= (Instantiate( m_AssetsDB.m_MenuItemObjectivesPrefab, new Vector3( 0, -100000, 0 ), Quaternion.identity ) as Transform).gameObject;
		m_MenuItemMenu			= (Instantiate( m_AssetsDB.m_MenuItemMenuPrefab, new Vector3( 0, -100000, 0 ), Quaternion.identity ) as Transform).gameObject;

		m_ListMenu.AddItem( m_MenuItemObjectives );
		m_ListMenu.AddItem( m_MenuItemWeapons );
		m_ListMenu.AddItem( m_MenuItemFood );
		m_ListMenu.AddItem( m_MenuItemObjects );

		if ( m_PlayerInfo.m_iStoryLevel >= 4 )
		{
			m_MenuItemResearch			= (Instantiate( m_AssetsDB.m_MenuItemResearchPrefab, new Vector3( 0, -100000, 0 ), Quaternion.identity ) as Transform).gameObject;
			// The Research button's child "Label" text is cached so it can be changed later
			// without searching again.
			m_MenuItemResearchLabel		= (SpriteText)m_MenuItemResearch.transform.Find( "Label" ).GetComponent(typeof(SpriteText));
			m_ListMenu.AddItem( m_MenuItemResearch );
		}
		if ( m_PlayerInfo.m_iStoryLevel >= 3 )
		{
			m_MenuItemData			= (Instantiate( m_AssetsDB.m_MenuItemDataPrefab, new Vector3( 0, -100000, 0 ), Quaternion.identity ) as Transform).gameObject;
			m_ListMenu.AddItem( m_MenuItemData );
		}
		m_ListMenu.AddItem( m_MenuItemOptions );
	
		m_ListMenu.AddItem( m_MenuItemMenu );
	
		// Restore the saved scroll position
		m_ListMenu.ScrollListTo(m_fMenuScroll);
	}
	

	//-------------------------------------------------------------------------

	public virtual void UnloadWeaponsList()
	{
		// Save scroll position
		m_fWeaponsScroll = m_ListWeapons.ScrollPosition;
		// Unlike the menu and research lists, the item lists cache no references, so clearing is
		// enough.
		m_ListWeapons.ClearList( true );
	}

	/// <summary>
	/// Weapons, food and objects share UpdateItemList, each with its own type string and its own
	/// saved scroll field.
	/// </summary>
	public virtual void LoadWeaponsList()
	{
		UpdateItemList( m_ListWeapons, "Weapon" );

		// Restore the saved scroll position
		m_ListWeapons.ScrollListTo(m_fWeaponsScroll);
	}
	
	public virtual void UnloadFoodList()
	{
		// Save scroll position
		m_fFoodScroll = m_ListFood.ScrollPosition;
		m_ListFood.ClearList( true );
	}

	public virtual void LoadFoodList()
	{
		UpdateItemList( m_ListFood, "Food" );

		// Restore the saved scroll position
		m_ListFood.ScrollListTo(m_fFoodScroll);
	}

	public virtual void UnloadObjectsList()
	{
		// Save scroll position
		m_fObjectsScroll = m_ListObjects.ScrollPosition;
		m_ListObjects.ClearList( true );
	}

	public virtual void LoadObjectsList()
	{
		UpdateItemList( m_ListObjects, "Object" );

		// Restore the saved scroll position
		m_ListObjects.ScrollListTo(m_fObjectsScroll);
	}
	
	//-------------------------------------------------------------------------

	public virtual void	UpdateItemList( UIScrollList scrollList, string szItemType )
	{
		// Walks the player's item names in order and looks each up in m_AllItemsHash. Only items
		// whose type matches szItemType and whose level is above zero are listed.
		for ( int i = 0 ; i < m_PlayerInfo.m_Items.length ; ++i )
        {
			string name							= m_PlayerInfo.m_Items[i] as string;
			ZGItem item							= m_AllItemsHash[ name ] as ZGItem;
			string szReactionId					= null;
			if ( item.m_szType == szItemType )
			{
				if ( m_PlayerInfo.GetItemLevel(item.m_szName) > 0 )
				{
					int iSeen							= 0;
					// Counts seen reactions by building ids of the form itemName_reactionName;
					// item A with reaction B gives "A_B".
					for ( int j = 0 ; j < item.m_Reactions.length ; ++j )
					{
						ZGReaction reaction				= item.m_Reactions[j] as ZGReaction;
						szReactionId					= item.m_szName + "_" + reaction.m_szName;
						if ( m_PlayerInfo.HasSeenReaction( szReactionId ) )
							++iSeen;
					}
					
					// The advanced reaction counts only when it exists and has a non-empty name.
					if ( item.m_AdvancedReaction != null && item.m_AdvancedReaction.m_szName != String.Empty )
					{
						szReactionId					= item.m_szName + "_" + item.m_AdvancedReaction.m_szName;
						if ( m_PlayerInfo.HasSeenReaction( szReactionId ) )
							++iSeen;
					}

					{
						// Each listed item gets a new entry from the prefab, and Data holds the
						// ZGItem so the entry can be traced back to its item.
						UIListItemContainer listItem	= ( Instantiate( m_AssetsDB.m_ListItemPrefab, Vector3.zero, Quaternion.identity ) as Transform ).GetComponent(typeof(UIListItemContainer)) as UIListItemContainer;
						listItem.Data		= item;
	
						SetupItemIcon( listItem.gameObject, item.m_szIcon );
						// The progress text is seen/total, where total is the reaction count plus
						// one for an advanced reaction. Three reactions, an advanced one and two
						// seen show "2/4".
						SetupItemPanel( listItem.gameObject, item.m_szActualName, iSeen + "/" + (item.m_Reactions.length + ((item.m_AdvancedReaction != null && item.m_AdvancedReaction.m_szName != String.Empty ) ? 1 : 0)) );
						
						// Refill info
						if ( item.m_iAmmo == 0 )		SetupRefillPanel( listItem.gameObject, "Refill\n" + Mathf.RoundToInt(item.m_iRefillCost * GetTechniqueModifier(Technique_ResearchCost)) + " RP" );
						// An m_iMaxAmmo of -1 means no ammo count panel is added.
						if ( item.m_iMaxAmmo != -1 )	SetupAmmoPanel( listItem.gameObject, "(" + item.m_iAmmo + ")" );
						
						scrollList.AddItem( listItem.gameObject );
					}
				}
			}
		}
	}
	
	//-------------------------------------------------------------------------

	public virtual void UnloadResearchList()
	{
		// Save scroll position
		m_fResearchScroll = m_ListResearch.ScrollPosition;
		// The buttons and their cached name labels are nulled after clearing, so no reference
		// outlives the removed items.
		m_ListResearch.ClearList( true );
		m_MenuItemResearchItems				= null;
		m_MenuItemResearchTechniques		= null;
		m_MenuItemResearchSpecimen			= null;
		m_MenuItemResearchTapes				= null;
		m_MenuItemResearchNotes				= null;

		m_MenuItemResearchItemsLabel		= null;
		m_MenuItemResearchTechniquesLabel	= null;
		m_MenuItemResearchSpecimenLabel		= null;
		m_MenuItemResearchTapesLabel		= null;
		m_MenuItemResearchNotesLabel		= null;
	}

	/// <summary>
	/// The display order is fixed by the order of these checks, not by unlock level: Items (7),
	/// Techniques (5), Specimen (4), then Tapes and Notes together (6). At level 6 the list reads
	/// Techniques, Specimen, Tapes, Notes. These buttons spawn at y -1000.
	/// </summary>
	public virtual void	LoadResearchList()
	{
		// One button per item type
		if ( m_PlayerInfo.m_iStoryLevel >= 7 )
		{
			m_MenuItemResearchItems		= (Instantiate( m_AssetsDB.m_MenuItemResearchItemsPrefab, new Vector3( 0, -1000, 0 ), Quaternion.identity ) as Transform).gameObject;
			// Each research button's "Name" child text is cached for later label updates.
			m_MenuItemResearchItemsLabel		= (SpriteText)m_MenuItemResearchItems.transform.Find( "Name" ).GetComponent(typeof(SpriteText));
			m_ListResearch.AddItem( m_MenuItemResearchItems );
		}
		if ( m_PlayerInfo.m_iStoryLevel >= 5 )
		{
			m_MenuItemResearchTechniques	= (Instantiate( m_AssetsDB.m_MenuItemResearchTechniquesPrefab, new Vector3( 0, -1000, 0 ), Quaternion.identity ) as Transform).gameObject;
			m_MenuItemResearchTechniquesLabel		= (SpriteText)m_MenuItemResearchTechniques.transform.Find( "Name" ).GetComponent(typeof(SpriteText));
			m_ListResearch.AddItem( m_MenuItemResearchTechniques );
		}
		if ( m_PlayerInfo.m_iStoryLevel >= 4 )
		{
			m_MenuItemResearchSpecimen		= (Instantiate( m_AssetsDB.m_MenuItemResearchSpecimenPrefab, new Vector3( 0, -1000, 0 ), Quaternion.identity ) as Transform).gameObject;
			m_MenuItemResearchSpecimenLabel		= (SpriteText)m_MenuItemResearchSpecimen.transform.Find( "Name" ).GetComponent(typeof(SpriteText));
			m_ListResearch.AddItem( m_MenuItemResearchSpecimen );
		}
		if ( m_PlayerInfo.m_iStoryLevel >= 6 )
		{
			m_MenuItemResearchTapes			= (Instantiate( m_AssetsDB.m_MenuItemResearchTapesPrefab, new Vector3( 0, -1000, 0 ), Quaternion.identity ) as Transform).gameObject;
			m_MenuItemResearchTapesLabel		= (SpriteText)m_MenuItemResearchTapes.transform.Find( "Name" ).GetComponent(typeof(SpriteText));
			m_MenuItemResearchNotes			= (Instantiate( m_AssetsDB.m_MenuItemResearchNotesPrefab, new Vector3( 0, -1000, 0 ), Quaternion.identity ) as Transform).gameObject;
			m_MenuItemResearchNotesLabel		= (SpriteText)m_MenuItemResearchNotes.transform.Find( "Name" ).GetComponent(typeof(SpriteText));
			m_ListResearch.AddItem( m_MenuItemResearchTapes );
			m_ListResearch.AddItem( m_MenuItemResearchNotes );
		}

		// Restore the saved scroll position
		m_ListResearch.ScrollListTo(m_fResearchScroll);
	}

	//-------------------------------------------------------------------------

	public virtual void UnloadDataList()
	{
		// Save scroll position
		m_fDataScroll = m_ListData.ScrollPosition;
		// The scroll position is saved before clearing, and all seven data button references are
		// nulled.
		m_ListData.ClearList( true );
		m_MenuItemDataSpecimen	= null;
		m_MenuItemDataLogs		= null;
		m_MenuItemDataTapes		= null;
		m_MenuItemDataNotes		= null;
		m_MenuItemDataAchievements	= null;
		m_MenuItemDataStats	= null;
		m_MenuItemDataCredits	= null;
	}
}
