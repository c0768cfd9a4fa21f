/*
 * Creates the game's whole object tree in code for the console host, which calls this after
 * clearing the engine and before the first frame, so every script's Start runs on that frame with
 * its fields already set. A UI root carries the menu controller, four panels and their buttons,
 * each button wired to a controller method. The game panel carries the wood-block controller and
 * its spawn points. An inactive holder keeps the boards, hole, piece and win window, which are
 * then handed to that controller.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds what the game's scene and prefabs hold, with blank art: a sprite is its name and a clip
/// is a named AudioClip. All is built under an inactive root, fields set, then activated, as a
/// scene load would.
/// </summary>
public static class Scene {

	public static void Build(){
		Application.loadedLevelName = "Game";
		GameObject root = new GameObject("Game");
		root.SetActive(false);

		// Tags such as GameUIRoot are given so scripts can find these objects by tag; objects made
		// without one stay Untagged.
		GameObject uiRoot = Make("UIRoot", root, "GameUIRoot");
		MenuController menu = uiRoot.AddComponent<MenuController>();

		GameObject startMenu = Make("StartMenuPanel", uiRoot);
		// The lambda passes the game panel's name, as a button callback takes no arguments.
		Button(Make("PlayButton", startMenu, y: 0), () => menu.StartGame("GamePanel"));
		GameObject rateUs = Make("RateUsButton", startMenu, x: 300, y: -250);
		Button(rateUs, menu.RateUs);
		GameObject moreGames = Make("MoreGamesButton", startMenu, x: -300, y: -250);
		// The MoreGamesButton script sits on the button's own object, and its method is the click
		// handler.
		Button(moreGames, moreGames.AddComponent<MoreGamesButton>().OpenMoreGamesURL);
		Button(Make("SocialButton_FB", startMenu, "SocialButton_FB", -100, -350), menu.ShareOnFacebook);
		Button(Make("SocialButton_T", startMenu, "SocialButton_T", 0, -350), menu.ShareOnTwitter);
		Button(Make("SocialButton_GP", startMenu, "SocialButton_GP", 100, -350), menu.ShareOnGooglePlus);
		GameObject parentButton = Make("ParentButton", startMenu, "ParentButton", 450, 300);
		Sprite(parentButton, "ParentButton");
		parentButton.AddComponent<ParentButton>();

		GameObject gamePanel = Make("GamePanel", uiRoot, "GamePanel");
		// The wood-block controller is added disabled, so the host gives it neither Start nor
		// Update until something enables it.
		WoodBlock woodBlock = Make("LevelPanel", gamePanel, "LevelPanel").AddComponent<WoodBlock>();
		woodBlock.enabled = false;
		for(int i = 0; i < 4; i++){
			// The four spawn points sit 300 apart along y -250: x is -450, -150, 150 and 450.
			Make("MoveItemSpawnPoint" + i, gamePanel, "MoveItemSpawnPoint", -450 + 300 * i, -250).AddComponent<SpawnPointController>();
		}

		GameObject parentPanel = Make("ParentPanel", uiRoot);
		ParentPanelController parentPanelController = parentPanel.AddComponent<ParentPanelController>();
		GameObject parentWindow = Make("ParentWindow", parentPanel, "ParentWindow");
		GameObject sound = Make("SoundButton", parentWindow, "SoundButton", -150, 50);
		Sprite(sound, "on");
		// Button returns the UIButton, so its normalSprite is set here to the same name the sprite
		// starts with.
		Button(sound, parentPanelController.ChangeSound).normalSprite = "on";
		GameObject vibration = Make("VibrationButton", parentWindow, "VibrationButton", 150, 50);
		Sprite(vibration, "off");
		Button(vibration, parentPanelController.ChangeVibration).normalSprite = "off";
		Button(Make("RemoveAdsButton", parentWindow, "RemoveAdsButton", 0, -100), parentPanelController.MakeAdFree);
		Button(Make("CloseButton", parentWindow, x: 300, y: 250), menu.CloseParentPanel);

		GameObject exitPanel = Make("ExitGamePanel", uiRoot);
		Button(Make("YesButton", exitPanel, x: -150), menu.CloseTheGame);
		Button(Make("NoButton", exitPanel, x: 150), menu.CloseExitGamePanel);

		// The menu controller gets its panels in this order: start, game, parent, exit.
		menu.Panels = new List<GameObject> { startMenu, gamePanel, parentPanel, exitPanel };
		menu.RateUsbutton = rateUs;
		menu.LevelPanelParent = gamePanel;
		menu.textureForPost = new Texture2D();

		Make("Advertising", root, "AdvertisingControllerObject").AddComponent<AdvertisingController>();

		// Prefabs sit under an inactive holder, so tag searches miss them.
		GameObject prefabs = Make("Prefabs", root);
		// Being inactive also keeps the prefabs' scripts from running, and the show command skips
		// the whole holder.
		prefabs.SetActive(false);

		// Each board prefab has as many hole places as its number, from 1 to 4.
		woodBlock.WoodBlock1Prefab = WoodBlockPrefab(prefabs, 1);
		woodBlock.WoodBlock2Prefab = WoodBlockPrefab(prefabs, 2);
		woodBlock.WoodBlock3Prefab = WoodBlockPrefab(prefabs, 3);
		woodBlock.WoodBlock4Prefab = WoodBlockPrefab(prefabs, 4);

		GameObject hole = Make("WoodBlockItemPlace", prefabs, "WoodBlockItem");
		Sprite(hole, "");
		Sprite(Make("WoodBlockItemGround", hole), "");
		woodBlock.WoodBlockItemPlacePrefab = hole;

		GameObject piece = Make("MoveItem", prefabs);
		Sprite(piece, "");
		piece.AddComponent<MoveItemController>().AC_ItemOnMove = Clip("ItemOnMove");
		// The drag command only accepts objects that carry UIDragDropItem, so this marker is what
		// makes the piece draggable.
		piece.AddComponent<UIDragDropItem>();
		GameObject shadowSoft = Make("ShadowSoft", piece);
		shadowSoft.transform.localScale = new Vector3(0, 0, 0);
		Sprite(shadowSoft, "");
		Sprite(Make("ShadowHard", piece), "");
		woodBlock.MoveItemPrefab = piece;

		GameObject winWindow = Make("WinWindow", prefabs);
		WinWindowController winWindowController = winWindow.AddComponent<WinWindowController>();
		Make("CompleteTime", winWindow, "CompleteTime", 0, 100).AddComponent<UILabel>();
		Make("CompleteTimeShadow", winWindow, "CompleteTimeShadow", 2, 98).AddComponent<UILabel>();
		Make("CompletetLevel", winWindow, "CompletetLevel", 0, -442).AddComponent<UILabel>();
		Button(Make("NextLevelButton", winWindow, "NextLevelButton", 150, -200), winWindowController.SendShowAd);
		Make("SaveHighscoreButton", winWindow, "SaveHighscoreButton", -150, -200);
		woodBlock.WinWindow = winWindow;

		woodBlock.MagicSounds = new[] { Clip("Magic1"), Clip("Magic2"), Clip("Magic3"), Clip("Magic4") };
		woodBlock.WhooshSounds = new[] { Clip("Whoosh1"), Clip("Whoosh2"), Clip("Whoosh3"), Clip("Whoosh4") };

		// The root is activated only after every field above is set.
		root.SetActive(true);
	}

	/// <summary>
	/// A board with its hole places and its light, whose disabled tween sweeps it across.
	/// </summary>
	static GameObject WoodBlockPrefab(GameObject prefabs, int holes){
		GameObject board = Make("WoodBlock" + holes, prefabs, "WoodBlock" + holes);
		for(int i = 0; i < holes; i++){
			// Hole places are spaced 200 apart from x -300; for four holes that gives -300, -100,
			// 100 and 300.
			Make("WoodBlockItemPlace" + i, board, "WoodBlockItemPlace", -300 + 200 * i, 0);
		}
		GameObject light = Make("WoodBlockLight", board);
		light.AddComponent<Light>().enabled = false;
		TweenPosition sweep = light.AddComponent<TweenPosition>();
		sweep.from = new Vector3(-400, 0, 0);
		sweep.to = new Vector3(400, 0, 0);
		// The sweep runs from x -400 to 400, but it only plays once something enables it.
		sweep.enabled = false;
		return board;
	}

	static GameObject Make(string name, GameObject parent, string tag = "Untagged", float x = 0, float y = 0){
		GameObject go = new GameObject(name);
		// The parent is set before the local position, so x and y are relative to the parent.
		go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		go.tag = tag;
		return go;
	}

	static UIButton Button(GameObject go, EventDelegate.Callback onClick){
		UIButton button = go.AddComponent<UIButton>();
		// EventDelegate.Add skips a callback the list already holds, so wiring the same method
		// twice still runs it once per click.
		EventDelegate.Add(button.onClick, onClick);
		return button;
	}

	static void Sprite(GameObject go, string spriteName){
		go.AddComponent<UISprite>().spriteName = spriteName;
	}

	static AudioClip Clip(string name){
		return new AudioClip { name = name };
	}

}
