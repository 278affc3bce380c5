// The host's part, over the engine stand-in of stubs/: Unity's player, what the game's scenes hold, and the player's
// taps. It registers the levels, starts at "Intro", then reads one command a line:
//   press <Method>              a button whose method is <Method>
//   tap <list> <n>              item n of a ZGGame list
//   hold <list> <n>             press and hold item n
//   wait <seconds>
//   quit                        Escape
// After each command it runs frames until the game settles and prints what the screen shows (while a voice plays, it
// prints each subtitle line as it scrolls into view, and each line of the update feed as it comes).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Drives the game from text commands. It builds the scenes the game loads, presses its buttons and
/// taps its lists, and prints what would be on screen.
/// </summary>
public static class Host
{
	// The Game scene's buttons: the ZGGame field that holds each, and the method the scene gives it.
	static readonly string[] Buttons = {
		"m_MenuNewGameButton", "OnMenuNewGame", "m_MenuResumeButton", "OnMenuResume", "m_MenuRangeButton", "OnMenuRange",
		"m_SelectNewZombie", "OnGoToStorageRoom", "m_PreviousZombieButton", "OnPreviousZombie", "m_NextZombieButton", "OnNextZombie",
		"m_AcceptZombieButton", "OnAcceptZombie", "m_BackToMenuButton", "OnBackToMenu", "m_BackToWeaponsButton", "OnBackToWeapons",
		"m_BackToResearchButton", "OnBackToResearch", "m_BackToDataButton", "OnBackToData",
		"m_NotepadOptionsMusicCB", "OnMusicCB", "m_NotepadOptionsSoundsCB", "OnSoundCB", "m_NotepadOptionsVoicesCB", "OnVoiceCB",
		"m_NotepadOptionsSubtitlesCB", "OnSubtitlesCB", "m_AchievementsNextButton", "OnAchievementsNext",
		"m_AchievementsPreviousButton", "OnAchievementsPrevious", "m_NotepadItemDetailsResearch", "OnItemDetailsResearch",
		"m_NotepadItemDetailsInfoButton", "OnItemDetailsInfo", "m_NotepadItemDetailsBasicButton", "OnItemDetailsBasic",
		"m_NotepadItemDetailsAdvancedButton", "OnItemDetailsAdvanced", "m_RecorderBackButton", "OnRecorderBack",
		"m_CancelResearchButton", "OnCancelResearch", "m_ReviewResearchButton", "OnReviewResearch",
		"m_HeadTarget", "OnHeadTarget", "m_TorsoTarget", "OnTorsoTarget", "m_LeftArmTarget", "OnLeftArmTarget",
		"m_RightArmTarget", "OnRightArmTarget", "m_LeftLegTarget", "OnLeftLegTarget", "m_RightLegTarget", "OnRightLegTarget",
		"m_LegsTarget", "OnLegsTarget", "m_GroundTarget", "OnGroundTarget" };
	// The Game scene's lists that call a method of the game when an item is tapped; the item lists' items call it themselves.
	static readonly string[] Lists = { "m_ListMenu", "OnMenuItemSelected", "m_ListResearch", "OnResearchSelected",
		"m_ListResearchItems", "OnResearchItemSelected", "m_ListResearchTechniques", "OnResearchTechniqueSelected", "m_ListData", "OnDataSelected",
		"m_ListDataLogs", "OnDataLogSelected", "m_ListDataTapes", "OnDataTapeSelected", "m_ListDataNotes", "OnDataNoteSelected" };
	// Buttons that the scene wires to the game from the start.
	static readonly string[] WiredAtStart = { "OnMenuNewGame", "OnMenuResume", "OnMenuRange", "OnMusicCB", "OnSoundCB", "OnVoiceCB",
		"OnSubtitlesCB", "OnRecorderBack", "OnPreviousZombie", "OnNextZombie", "OnAcceptZombie", "OnAchievementsNext", "OnAchievementsPrevious", "OnItemDetailsResearch",
		"OnNoteBackButton", "OnItemDetailsBack", "OnSpecimenDataBack", "OnBackToMenu", "OnBackToData" };

	public static ZGGame Game { get { return ZGGame.GetInstance(); } }

	/// <summary>
	/// The order matters. The levels must be registered before "Intro" loads. Arrange reads
	/// ZGGame's fields, so it runs only after Settle has let the levels run until the Game scene
	/// exists.
	/// </summary>
	public static void Boot(string prefsPath)
	{
		Player.Reset();
		// The flag is static, so it would otherwise keep a previous boot's value and the assets
		// database would skip its loading.
		ZGAssetsDBInfo.m_bDoneLoading = false;
		// Prefs go to the given file, so separate runs can keep separate saves.
		PlayerPrefs.path = prefsPath;
		Application.dataPath = Path.Combine(AppContext.BaseDirectory, "Bundles");
		Player.RegisterLevel("Intro", delegate { new GameObject("Intro").AddComponent(typeof(ZGNGIntro)); });
		Player.RegisterLevel("Preloader", BuildPreloader);
		Player.RegisterLevel("AssetsDB", BuildAssetsDB);
		Player.RegisterLevel("Game", BuildGame);
		Application.LoadLevel("Intro");
		// One frame lets the intro object start before EndIntro skips straight past it.
		Player.Frame();
		(Object.FindObjectOfType(typeof(ZGNGIntro)) as ZGNGIntro).EndIntro();
		Settle();
		Arrange();
	}

	// Scene objects whose names do not say where they sit, and the page each sits under.
	static readonly string[] Pages = { "m_AchievementsNextButton", "m_NotepadAchievements", "m_AchievementsPreviousButton",
		"m_NotepadAchievements", "m_CancelResearchButton", "m_ResearchPanel", "m_ReviewResearchButton", "m_ResearchPanel" };
	// Back buttons that only the scene holds, on their pages.
	static readonly string[] BackButtons = { "OnNoteBackButton", "m_NotepadNotepadNote", "OnNoteBackButton", "m_NotepadAlphaNotepad",
		"OnNoteBackButton", "m_NotepadDocumentSheet", "OnNoteBackButton", "m_NotepadScribbleSheet",
		"OnItemDetailsBack", "m_NotepadItemDetails", "OnSpecimenDataBack", "m_NotepadSpecimen",
		"OnBackToMenu", "m_NotepadObjectives", "OnBackToMenu", "m_NotepadOptions",
		"OnBackToData", "m_NotepadAchievements", "OnBackToData", "m_NotepadStats", "OnBackToData", "m_NotepadCredits" };

	/// <summary>
	/// The field must exist and hold a GameObject or Component. Otherwise this throws.
	/// </summary>
	static Transform Find(string name)
	{
		return TransformOf(typeof(ZGGame).GetField(name).GetValue(Game));
	}

	/// <summary>
	/// Any other type, null included, throws.
	/// </summary>
	static Transform TransformOf(object o)
	{
		return o is GameObject ? ((GameObject)o).transform : ((Component)o).transform;
	}

	// The scene holds each page's texts and buttons under the page: m_NotepadCreditsLeft under m_NotepadCredits,
	// itself under m_Notepad.
	static void Arrange()
	{
		// The entries are pairs: an object, then the page it goes under.
		for (int i = 0; i < Pages.Length; i += 2)
			Place(Find(Pages[i]), Find(Pages[i + 1]));
		foreach (GameObject slot in Game.m_AchievementSlots)
			Place(slot.transform, Find("m_NotepadAchievements"));
		// Each pair gets a button of its own, so OnNoteBackButton ends up as four separate
		// buttons, one per page.
		for (int i = 0; i < BackButtons.Length; i += 2)
			Place(MakeButton(Player.Placeholder(BackButtons[i]), typeof(UIActionBtn), BackButtons[i], Game).transform, Find(BackButtons[i + 1]));
		// Each field's page is the longest other GameObject field whose name starts its own.
		// m_NotepadCreditsLeft goes under m_NotepadCredits, not m_Notepad. A field with no such
		// prefix stays where it is.
		FieldInfo[] fields = typeof(ZGGame).GetFields(BindingFlags.Instance | BindingFlags.Public);
		foreach (FieldInfo f in fields)
		{
			FieldInfo page = null;
			foreach (FieldInfo p in fields)
				if (p.FieldType == typeof(GameObject) && f.Name.StartsWith(p.Name) && f.Name != p.Name && (page == null || p.Name.Length > page.Name.Length)) page = p;
			object o = f.GetValue(Game);
			// Null fields and fields that hold no scene object, such as numbers, are skipped.
			if (page != null && (o is GameObject || o is Component))
				Place(TransformOf(o), ((GameObject)page.GetValue(Game)).transform);
		}
	}

	/// <summary>
	/// The local position is reset so the object sits at its page's origin and moves with the page.
	/// </summary>
	static void Place(Transform t, Transform page)
	{
		t.parent = page;
		t.localPosition = Vector3.zero;
	}

	/// <summary>
	/// The preloader only needs the label it writes to.
	/// </summary>
	static void BuildPreloader()
	{
		ZGPreloader preloader = new GameObject("Preloader").AddComponent(typeof(ZGPreloader)) as ZGPreloader;
		preloader.m_Label = new GameObject("m_Label").AddComponent(typeof(SpriteText)) as SpriteText;
		preloader.m_Label.transform.parent = preloader.transform;
	}

	/// <summary>
	/// Two list-item prefabs: one whose items carry a ZGItemButton, and one without.
	/// </summary>
	static void BuildAssetsDB()
	{
		ZGAssetsDB db = new GameObject("AssetsDB").AddComponent(typeof(ZGAssetsDB)) as ZGAssetsDB;
		GameObject item = new GameObject("ListItem");
		Player.MakePrefab(item);
		item.AddComponent(typeof(UIListItemContainer));
		item.AddComponent(typeof(ZGItemButton));
		db.m_ListItemPrefab = item.transform;
		GameObject noDelegate = new GameObject("ListItemNoDelegate");
		Player.MakePrefab(noDelegate);
		noDelegate.AddComponent(typeof(UIListItemContainer));
		db.m_ListItemNoDelegatePrefab = noDelegate.transform;
		// The menu items carry their label (m_MenuItemDataLogsPrefab says "Logs"); the research kinds get theirs from the game
		foreach (FieldInfo f in typeof(ZGAssetsDB).GetFields())
			if (f.Name.StartsWith("m_MenuItem") && f.Name.EndsWith("Prefab") && !f.Name.StartsWith("m_MenuItemResearch") || f.Name == "m_MenuItemResearchPrefab")
			{
				// The condition reads (m_MenuItem…Prefab and not m_MenuItemResearch…) or
				// m_MenuItemResearchPrefab. The research kinds are therefore left out, but the
				// Research item itself is kept.
				GameObject menuItem = Player.Placeholder(f.Name);
				// This drops "m_MenuItem" (10 characters) and "Prefab" (6):
				// m_MenuItemDataLogsPrefab → "DataLogs" → "Logs". A bare "Data" keeps its name,
				// because its length is not over 4.
				string label = f.Name.Substring(10, f.Name.Length - 16);
				((SpriteText)menuItem.transform.Find("Title").GetComponent(typeof(SpriteText))).Text = label.Length > 4 && label.StartsWith("Data") ? label.Substring(4) : label;
				Player.MakePrefab(menuItem);
				f.SetValue(db, menuItem.transform);
			}
	}

	/// <summary>
	/// Each button's component type comes from the field's declared type. The lists get only their
	/// method name here.
	/// </summary>
	static void BuildGame()
	{
		GameObject go = new GameObject("Game");
		ZGGame game = go.AddComponent(typeof(ZGGame)) as ZGGame;
		for (int i = 0; i < Buttons.Length; i += 2)
		{
			FieldInfo field = typeof(ZGGame).GetField(Buttons[i]);
			field.SetValue(game, MakeButton(Player.Placeholder(Buttons[i]), field.FieldType, Buttons[i + 1], game));
		}
		for (int i = 0; i < Lists.Length; i += 2)
		{
			UIScrollList list = Player.Placeholder(Lists[i]).GetComponent(typeof(UIScrollList)) as UIScrollList;
			list.methodToInvoke = Lists[i + 1];
			typeof(ZGGame).GetField(Lists[i]).SetValue(game, list);
		}
		game.m_WoodArm = MakeAnimator("m_WoodArm", typeof(ZGFlashAnimatorWoodArm), "woodflash", "woodarm");
		game.m_KillSequence = MakeAnimator("m_KillSequence", typeof(ZGFlashAnimatorKillSequence), "black", "pistolflash", "pistol");
		GameObject dialog = Player.Placeholder("m_ConfirmationDialog");
		// OnConfirmationYes and OnConfirmationNo are not in WiredAtStart. These buttons stay
		// unwired until ShowConfirmation sets their target, and HideConfirmation clears it again.
		MakeButton(dialog.transform.Find("YesButton").gameObject, typeof(UIActionBtn), "OnConfirmationYes", game);
		MakeButton(dialog.transform.Find("NoButton").gameObject, typeof(UIActionBtn), "OnConfirmationNo", game);
		game.m_ConfirmationDialog = dialog;
		game.m_MessageBox = Player.Placeholder("m_MessageBox");
		game.m_MessageBox.active = false;	// the scene holds it hidden until a message comes
	}

	/// <summary>
	/// Only methods listed in WiredAtStart get the game as their target. The rest stay null, and
	/// Press and Screen ignore them until the game wires them itself. The type must be a UIButton
	/// or a UIStateToggleBtn.
	/// </summary>
	static Component MakeButton(GameObject go, Type type, string method, ZGGame game)
	{
		Component button = go.GetComponent(type);
		bool wired = Array.IndexOf(WiredAtStart, method) >= 0;
		if (button is UIButton) { ((UIButton)button).methodToInvoke = method; ((UIButton)button).scriptWithMethodToInvoke = wired ? game : null; }
		else { ((UIStateToggleBtn)button).methodToInvoke = method; ((UIStateToggleBtn)button).scriptWithMethodToInvoke = wired ? game : null; }
		return button;
	}

	// An animator of the scene, with its parts under "Parts".
	static DTFlashAnimator MakeAnimator(string name, Type type, params string[] parts)
	{
		GameObject go = new GameObject(name);
		GameObject holder = new GameObject("Parts");
		holder.transform.parent = go.transform;
		foreach (string part in parts)
			new GameObject(part).AddComponent(typeof(DTFlashAnimationPart)).transform.parent = holder.transform;
		return go.AddComponent(type) as DTFlashAnimator;
	}

	/// <summary>
	/// This also reaches non-public fields, and returns null for an unknown name. A caller that
	/// casts the result to int then throws.
	/// </summary>
	static object Get(string field)
	{
		FieldInfo f = typeof(ZGGame).GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		return f != null ? f.GetValue(Game) : null;
	}

	/// <summary>
	/// Settle waits while any of these holds: a shown tween, a coroutine, a level load, blocked
	/// input, the kill sequence, or the Reaction section.
	/// </summary>
	static bool Busy()
	{
		foreach (iTween tween in Object.FindObjectsOfType(typeof(iTween)))
			if (Shown(tween.gameObject) && tween.gameObject != Game.m_MessageBox) return true;	// the message box fades on its own
		return Player.runningCoroutines > 0 || (int)Get("m_iLoadingMode") != ZGGame.LoadingMode_None || ((UIManager)Get("m_UIManager")).blockInput
			|| Game.m_KillSequence.gameObject.active || (int)Get("m_iSection") == ZGGame.Section_Reaction;
	}

	/// <summary>
	/// These are the last subtitle and box printed, so each prints once for as long as it stays on
	/// screen.
	/// </summary>
	static string subtitle = "", message = "";
	/// <summary>
	/// This set is rebuilt every frame. A feed line that leaves and comes back prints again.
	/// </summary>
	static HashSet<Transform> fed = new HashSet<Transform>();	// the feed lines in the container at the last frame

	// Runs a frame, and prints each subtitle line as it comes in view with the voice's time (the subtitles list
	// scrolls from its first line to its last as the voice plays), each lab message box as it shows, and each line
	// of the update feed as it enters its container.
	static void Frame()
	{
		Player.Frame();
		if (Game == null) return;
		UIScrollList list = (UIScrollList)Get("m_SubtitlesList");
		// ScrollPosition runs from 0 to 1 across the lines. With 5 lines at 0.5, RoundToInt(0.5 ×
		// 4) = 2, the third line. A hidden or empty list gives "".
		string line = list && Shown(list.gameObject) && list.Count > 0 ? Texts(list.ItemAt(Mathf.RoundToInt(list.ScrollPosition * (list.Count - 1))).transform) : "";
		if (line != "" && line != subtitle)
			Console.WriteLine("subtitles at " + ((AudioSource)Get("m_VoicesSoundSource")).time.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + " s: " + line);
		subtitle = line;
		string box = Shown(Game.m_MessageBox) ? Texts(Game.m_MessageBox.transform) : "";
		if (box != "" && box != message) Console.WriteLine("message box: " + box);
		message = box;
		HashSet<Transform> lines = new HashSet<Transform>();
		// Add returns false for a line already met this frame, so each line prints at most once
		// per frame.
		foreach (Transform t in ((GameObject)Get("m_UpdateMessageContainer")).transform)
			if (lines.Add(t) && !fed.Contains(t)) Console.WriteLine("feed: " + Texts(t));
		fed = lines;
	}

	// Runs frames until nothing moves, loads or waits for a while (at most two minutes of game time).
	public static void Settle()
	{
		int quiet = 0;
		// At 30 frames a second, 3600 frames is two minutes and 15 quiet frames is half a second.
		// Any busy frame, or a frame with no game yet, restarts the count.
		for (int frame = 0; frame < 3600 && quiet < 15 && !Player.quitRequested; ++frame)
		{
			Frame();
			quiet = ZGGame.GetInstance() != null && !Busy() ? quiet + 1 : 0;
		}
	}

	// Runs one command; returns false when it is not understood.
	public static bool Run(string line)
	{
		// Splitting drops empty entries, so a blank line yields no words. It is accepted and does
		// nothing, without settling.
		string[] w = line.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		int n = 0;
		// A wait runs ceil(seconds × 30) frames: 0.5 s gives 15 frames, and 0 or less gives none.
		float seconds = 0;
		// Reading w[1] needs at least three words. An unknown name or a field that is not a list
		// leaves this null, so the command is not understood.
		UIScrollList list = w.Length >= 3 && (w[0] == "tap" || w[0] == "hold") ? Get(w[1]) as UIScrollList : null;
		if (w.Length == 0) return true;
		// The item index must be in range for the list as it stands now, and a command with extra
		// words is refused.
		bool ok = (w[0] == "press" && w.Length == 2) || (w[0] == "quit" && w.Length == 1)
			|| (w[0] == "wait" && w.Length == 2 && float.TryParse(w[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds))
			|| (list != null && int.TryParse(w[2], out n) && n >= 0 && n < list.Count && w.Length == 3);
		if (!ok) return false;
		try
		{
			if (w[0] == "press") Press(w[1]);
			else if (w[0] == "tap") list.Tap(n);
			else if (w[0] == "hold")
			{
				list.PressItem(n);
				// The hold lasts a tenth of a second past HoldDelay, so it passes the hold
				// threshold.
				Player.RunFor(ZGItemButton.HoldDelay + 0.1f);
				if (n < list.Count) list.ReleaseItem(n);	// a hold that opened another page took the item away
			}
			else if (w[0] == "wait") for (int i = 0; i < Mathf.CeilToInt(seconds * 30); ++i) Frame();
			else { Input.PressKey(KeyCode.Escape); Player.Frame(); }
		}
		catch (Exception e)
		{
			// As Unity does with an exception in an input handler: print it and go on.
			Console.Error.WriteLine(e);
			// The last exception is kept for the player loop as well.
			Player.lastException = e;
		}
		// The game settles even after an exception, so the screen printed next reflects whatever
		// the handler changed.
		Settle();
		return true;
	}

	// A wired button the screen lists first (visible), else a wired one that is shown.
	static void Press(string method)
	{
		// Pass 0 takes only visible buttons. Pass 1 also accepts shown buttons on a panel parked
		// off screen. In each pass plain buttons come before toggles, and the first match wins
		// among duplicates such as the several OnBackToMenu buttons.
		for (int pass = 0; pass < 2; ++pass)
		{
			foreach (UIButton b in Object.FindObjectsOfType(typeof(UIButton)))
				if (b.methodToInvoke == method && b.scriptWithMethodToInvoke != null && (pass == 1 ? Shown(b.gameObject) : Visible(b.gameObject))) { b.Press(); return; }
			foreach (UIStateToggleBtn b in Object.FindObjectsOfType(typeof(UIStateToggleBtn)))
				if (b.methodToInvoke == method && b.scriptWithMethodToInvoke != null && (pass == 1 ? Shown(b.gameObject) : Visible(b.gameObject))) { b.Press(); return; }
		}
		Console.WriteLine("(no " + method + " button on screen)");
	}

	static bool Shown(GameObject go)
	{
		// An object counts as shown only if it and every parent are active.
		for (Transform t = go.transform; t != null; t = t.parent)
			if (!t.gameObject.active) return false;
		return true;
	}

	// Shown, and not on a panel that waits off screen.
	static bool Visible(GameObject go)
	{
		return Shown(go) && !Hidden(go, "m_Notepad", ZGGame.NotePadHiddenPosY) && !Hidden(go, "m_Recorder", ZGGame.RecorderHiddenPosY)
			&& !Hidden(go, "m_ResearchPanel", ZGGame.HiddenResearchPanelPosY);
	}

	static bool Hidden(GameObject go, string panel, float y)
	{
		GameObject p = (GameObject)Get(panel);
		// This is an exact comparison with the parked height, so a panel still sliding counts as
		// visible.
		return Under(go.transform, p) && p.transform.position.y == y;
	}

	static bool Under(Transform t, Object parent)
	{
		for (; t != null; t = t.parent)
			if (t.gameObject == parent) return true;
		return false;
	}

	static string Texts(Transform root)
	{
		// This covers the root and all its children in component order. Line breaks appear as " /
		// ".
		StringBuilder sb = new StringBuilder();
		foreach (SpriteText t in root.gameObject.GetComponentsInChildren(typeof(SpriteText)))
			if (t.Text != "" && Shown(t.gameObject)) sb.Append((sb.Length > 0 ? " " : "") + t.Text.Trim().Replace("\n", " / "));
		return sb.ToString();
	}

	// What the screen shows: the visible texts, then the items of the visible lists.
	public static string Screen()
	{
		StringBuilder sb = new StringBuilder();
		List<UIScrollList> lists = new List<UIScrollList>();
		// Lists parked at HiddenListPosY are left out. Texts inside any list are printed with the
		// list's items instead of on their own.
		foreach (UIScrollList l in Object.FindObjectsOfType(typeof(UIScrollList)))
			if (Shown(l.gameObject) && l.Count > 0 && l.transform.position.y != ZGGame.HiddenListPosY) lists.Add(l);
		foreach (SpriteText t in Object.FindObjectsOfType(typeof(SpriteText)))
		{
			// A text is printed with its full scene path.
			if (t.Text == "" || !Visible(t.gameObject) || InList(t.transform)) continue;
			sb.AppendLine(PathOf(t.transform) + ": " + t.Text.Trim().Replace("\n", " / "));
		}
		// The specimen shows as its current animation.
		if (Game.m_Zombie && Shown(Game.m_Zombie.gameObject)) sb.AppendLine("specimen: " + Game.m_Zombie.GetCurrentAnim());
		// Check boxes that only show a state (an achievement's): [x] checked
		foreach (UIStateToggleBtn b in Object.FindObjectsOfType(typeof(UIStateToggleBtn)))
			if (b.scriptWithMethodToInvoke == null && Visible(b.gameObject)) sb.AppendLine(PathOf(b.transform) + ": " + (b.StateNum == 0 ? "[x]" : "[ ]"));
		// Only wired buttons are listed. A toggle also shows its state, where StateNum 0 prints as
		// [x].
		sb.Append("buttons:");
		foreach (UIButton b in Object.FindObjectsOfType(typeof(UIButton)))
			if (b.scriptWithMethodToInvoke != null && Visible(b.gameObject)) sb.Append(" " + b.methodToInvoke);
		foreach (UIStateToggleBtn b in Object.FindObjectsOfType(typeof(UIStateToggleBtn)))
			if (b.scriptWithMethodToInvoke != null && Visible(b.gameObject)) sb.Append(" " + b.methodToInvoke + (b.StateNum == 0 ? "[x]" : "[ ]"));
		sb.AppendLine();
		foreach (UIScrollList l in lists)
		{
			sb.Append(l.name + ":");
			for (int i = 0; i < l.Count; ++i)
			{
				string texts = Texts(l.ItemAt(i).transform);
				// An item with no text is shown by its object name without "(Clone)".
				sb.Append(" [" + i + "] " + (texts != "" ? texts : l.ItemAt(i).name.Replace("(Clone)", "")));
			}
			sb.AppendLine();
		}
		return sb.ToString();
	}

	static bool InList(Transform t)
	{
		for (; t != null; t = t.parent)
			if (t.GetComponents(typeof(UIScrollList)).Length > 0) return true;
		return false;
	}

	static string PathOf(Transform t)
	{
		return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
	}

	public static int Main(string[] args)
	{
		// With no argument, the prefs file is taken from the working directory.
		Boot(args.Length > 0 ? args[0] : Path.Combine(Environment.CurrentDirectory, "Zombiegotchi.prefs"));
		Console.Write(Screen());
		string line;
		// The loop ends on end of input or after quit.
		while (!Player.quitRequested && (line = Console.ReadLine()) != null)
		{
			// Each command is echoed, so the output reads as a transcript.
			Console.WriteLine("> " + line);
			if (!Run(line)) Console.WriteLine("commands (lists hold the items shown): press <Method> | tap <list> <n> | hold <list> <n> | wait <s> | quit");
			else if (!Player.quitRequested) Console.Write(Screen());
		}
		return 0;
	}
}
