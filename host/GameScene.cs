// The start: the game's two scenes as the engine would load them from the editor's scene files.
// The loader scene holds GameLoaderScript; the game scene holds each scene component of src/ on
// its object, with the inspector values the code reads (blank placeholders for missing art).
// Objects that the code only looks up by name are left to the engine stand-in's placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class GameScene
{
	/// <summary>The scene's component of each class, for the commands that call into it.</summary>
	public static readonly Dictionary<Type, Component> components = new Dictionary<Type, Component>();

	/// <summary>The scene's scroll bars, slider, toggle and input field, by the handler (Class.method) their value change calls.</summary>
	public static readonly Dictionary<string, Selectable> valueControls = new Dictionary<string, Selectable>();

	/// <summary>The buttons that the game finds by name and hides or disables, and the language row, each after the
	/// handler that its click calls (Class.method, and its argument after a space); two buttons may call one handler.</summary>
	public static readonly List<KeyValuePair<string, string>> buttons = new List<KeyValuePair<string, string>>();

	/// <summary>Each canvas class on its canvas object, in the order the screens are listed.</summary>
	public static readonly KeyValuePair<string, Type>[] canvases =
	{
		canvas("Game Loading Canvas", typeof(GameLoadingCanvas)),
		canvas("Cloud Login Canvas", typeof(CloudLoginCanvas)),
		canvas("Synchronization Canvas", typeof(SynchronizationCanvas)),
		canvas("Failed To Save Data To Cloud Canvas", typeof(FailedToSaveDataToCloudCanvas)),
		canvas("Upload Indicator Canvas", typeof(UploadIndicatorCanvas)),
		canvas("Main Menu Canvas", typeof(MainMenuCanvas)),
		canvas("Yes No Dialog Canvas", typeof(YesNoDialogCanvas)),
		canvas("Setup New Game Canvas", typeof(SetupNewGameCanvas)),
		canvas("Game Canvas", typeof(GameCanvas)),
		canvas("Game Paused Canvas", typeof(GamePausedCanvas)),
		canvas("Level Complete Canvas", typeof(LevelCompleteCanvas)),
		canvas("Game Finished Canvas", typeof(GameFinishedCanvas)),
		canvas("Gallery Canvas", typeof(GalleryCanvas)),
		canvas("Gallery Image View Canvas", typeof(GalleryImageViewCanvas)),
		canvas("Video Gallery Canvas", typeof(VideoGalleryCanvas)),
		canvas("Music Canvas", typeof(MusicCanvas)),
		canvas("Language Choise Canvas", typeof(LanguageChoiseCanvas)),
		canvas("Help Canvas", typeof(HelpCanvas)),
		canvas("Purchases Canvas", typeof(PurchasesCanvas)),
		canvas("Earn Credits Canvas", typeof(EarnCreditsCanvas)),
		canvas("Share With Friends Canvas", typeof(ShareWithFriendsCanvas)),
		canvas("Twitter PIN Input Canvas", typeof(TwitterPINInputCanvas)),
		canvas("Suggest To Watch Video Ad Canvas", typeof(SuggestToWatchVideoAdCanvas)),
		canvas("Advertisement Problem Canvas", typeof(AdvertisementProblemCanvas)),
		canvas("Banner Switch Canvas", typeof(BannerSwitchCanvas)),
		canvas("Banner Warning Canvas", typeof(BannerWarningCanvas)),
		canvas("Bottom Notification Canvas", typeof(BottomNotificationCanvas)),
	};

	/// <summary>The scripts that sit on an object of their own name.</summary>
	static readonly Type[] scripts =
	{
		typeof(GoogleMobileAdsScript), typeof(AdBuddizScript), typeof(UnityAdsScript), typeof(AdColonyScript),
		typeof(FacebookAdsScript), typeof(AppLovinScript), typeof(AppBrainScript), typeof(VungleScript),
		typeof(TapjoyScript), typeof(InAppPurchaseSupport),
		typeof(HUDFPS), typeof(FrameRateLimiter), typeof(FileListDisplay), typeof(MaterialCreationTest),
	};

	static readonly KeyValuePair<string, PseudoButtonEnum>[] pseudoButtons =
	{
		new KeyValuePair<string, PseudoButtonEnum>("Pause Menu PseudoButton", PseudoButtonEnum.Pause),
		new KeyValuePair<string, PseudoButtonEnum>("Rotate Clockwise PseudoButton", PseudoButtonEnum.TurnClockwise),
		new KeyValuePair<string, PseudoButtonEnum>("Rotate CounterClockwise PseudoButton", PseudoButtonEnum.TurnCounterClockwise),
		new KeyValuePair<string, PseudoButtonEnum>("OK PseudoButton", PseudoButtonEnum.OK),
		new KeyValuePair<string, PseudoButtonEnum>("View Background Image PseudoButton", PseudoButtonEnum.ViewBackgroundImage),
		new KeyValuePair<string, PseudoButtonEnum>("Show Background Gallery PseudoButton", PseudoButtonEnum.ShowBackgroundGallery),
		new KeyValuePair<string, PseudoButtonEnum>("Hide Background Gallery PseudoButton", PseudoButtonEnum.HideBackgroundGallery),
		new KeyValuePair<string, PseudoButtonEnum>("Next Gallery Image PseudoButton", PseudoButtonEnum.NextGalleryImage),
		new KeyValuePair<string, PseudoButtonEnum>("Prev Gallery Image PseudoButton", PseudoButtonEnum.PrevGalleryImage),
	};

	static KeyValuePair<string, Type> canvas(string name, Type type)
	{
		return new KeyValuePair<string, Type>(name, type);
	}

	/// <summary>The first scene; its GameLoaderScript loads "GameScene" through EngineHost.levelLoader.</summary>
	public static void loadLoaderScene()
	{
		components.Clear();
		valueControls.Clear();
		buttons.Clear();
		wireButtons();
		EngineHost.levelLoader = loadLevel;
		add(new GameObject("Game Loader"), typeof(GameLoaderScript));
	}

	/// <summary>As the editor wired the buttons that the game looks up by name to their screens' handlers.</summary>
	static void wireButtons()
	{
		// Those named after their handler: "New Game" calls MainMenuCanvas.on_NewGameButton_Click.
		wire(typeof(MainMenuCanvas), "New Game", "Continue Saved Game", "Leaderboard", "Main Menu Earn Credit", "Main Menu Shop",
			"Award Credits", "Refresh Credits Count", "Enable All Ads", "Main Menu Language", "Main Menu Help", "Music", "Gallery",
			"Video Gallery", "Main Menu Rate This App", "Share With Friends", "Upload To Cloud From Main Menu", "Zero Credits",
			"Zero Daily Rewarded Ad View");
		wire(typeof(SynchronizationCanvas), "Synchronization Ok", "Synchronization Retry");
		wire(typeof(LevelCompleteCanvas), "Level Complete Leaderboard");
		wire(typeof(GameFinishedCanvas), "Repeat Game");
		wire(typeof(GalleryImageViewCanvas), "Gallery Image View Prev Image", "Gallery Image View Next Image");
		wire(typeof(PurchasesCanvas), "Remove In Game Video Ads", "Remove In Game Static Ads", "Remove Menu Banner",
			"Remove Ingame Banner", "Unlock Next Stage", "Unlock All Levels And Gallery", "Add Points To Music Unlock", "Return From Purchases");
		wire(typeof(EarnCreditsCanvas), "Return From Earn Credits", "Tapjoy Credits", "Earn Credits Refresh Credits Count");
		wire(typeof(ShareWithFriendsCanvas), "Share By Facebook", "Share By Twitter", "Share By Google Plus", "Share By VK",
			"Return From Share With Friends");
		button("MainMenuCanvas.on_MainMenuGiftizButton_Click", "Giftiz Button");
		button("MainMenuCanvas.on_UploadToCloudFromMainMenuButton_Click", "Upload To Cloud From Main Menu 2 Button");
		button("GalleryImageViewCanvas.on_BackToPrevCanvasButton_Click", "Gallery Image View Back Button");
		button("MusicCanvas.on_BackToPrevCanvasButton_Click", "Return From Music Button");
		button("LanguageChoiseCanvas.on_BackToPrevCanvasButton_Click", "Return From Language Choise Button");
		button("TwitterPINInputCanvas.on_submitButton_Click", "Submit Twitter PIN Button");
		button("TwitterPINInputCanvas.on_cancelButton_Click", "Cancel Twitter PIN Button");
		// Rows of buttons, each passing the number in its name; of the language buttons the game finds only the texts.
		row("SetupNewGameCanvas.on_DifficultyLevelButton_Click", "Difficulty Level {0} Button", 1, CycleDeletionGame.difficultyLevelCount);
		row("MainMenuCanvas.on_MoreAppsButton_Click", "MoreApps {0} Button", 1, 3);
		row("MainMenuCanvas.on_StaticAdButton_Click", "StaticAd {0} Button", 1, 3);
		row("MainMenuCanvas.on_VideoAdButton_Click", "VideoAd {0} Button", 1, 3);
		row("LevelCompleteCanvas.on_PlayVideoButton_Click", "Level Complete Play Video {0} Button", 0, 4);
		row("GalleryCanvas.on_GalleryImageButton_Click", "Gallery Image {0} Button", 0, 5);
		row("VideoGalleryCanvas.on_PlayVideoButton_Click", "Play Video {0} Button", 0, 4);
		row("MusicCanvas.on_MusicTrackButton_Click", "Music Track {0} Button", 0, 4);
		row("MusicCanvas.on_MusicTrackMuteLockButton_Click", "Music Track Mute Lock {0} Button", 0, 4);
		row("LanguageChoiseCanvas.on_LanguageButton_Click", "Language {0} Button", 0, 4);
		row("EarnCreditsCanvas.on_BuyCreditsButton_Click", "Buy Credits Pack {0} Button", 0, 0);
	}

	static void wire(Type canvasClass, params string[] names)
	{
		foreach (string name in names)
			button(canvasClass.Name + ".on_" + name.Replace(" ", "") + "Button_Click", name + " Button");
	}

	static void row(string handler, string nameFormat, int first, int last)
	{
		for (int i = first; i <= last; i++)
			button(handler + " " + i, string.Format(nameFormat, i));
	}

	static void button(string handler, string name)
	{
		buttons.Add(new KeyValuePair<string, string>(handler, name));
	}

	static void loadLevel(string name)
	{
		if (name == "GameScene")
			loadGameScene();
		else
			Debug.LogError("There is no scene named " + name);
	}

	static void loadGameScene()
	{
		// RevMob sends its events to the object named "TopLevelLogic" (RevMobScript.setup).
		GameObject topLevelLogic = new GameObject("TopLevelLogic");
		add(topLevelLogic, typeof(TopLevelLogic));
		add(topLevelLogic, typeof(RevMobScript));

		GameObject soundAndMusicControl = new GameObject("Sound And Music Control");
		soundAndMusicControl.AddComponent<AudioSource>();
		add(soundAndMusicControl, typeof(SoundAndMusicControl));

		var digitMaterialSet = (DigitMaterialSet)add(new GameObject("Digit Material Set"), typeof(DigitMaterialSet));
		digitMaterialSet.digitMaterial = new Material[10];
		for (int i = 0; i < 10; i++)
			digitMaterialSet.digitMaterial[i] = blankMaterial("Digit " + i);

		foreach (Type type in scripts)
			add(new GameObject(type.Name), type);
		var googleMobileAds = (GoogleMobileAdsScript)components[typeof(GoogleMobileAdsScript)];
		googleMobileAds.androidBannerId = "YOUR_ADMOB_ANDROID_BANNER_ID";
		googleMobileAds.androidInterstitialId = "YOUR_ADMOB_ANDROID_INTERSTITIAL_ID";
		googleMobileAds.iosBannerId = "YOUR_ADMOB_IOS_BANNER_ID";
		googleMobileAds.iosInterstitialId = "YOUR_ADMOB_IOS_INTERSTITIAL_ID";

		foreach (var pair in canvases)
			add(new GameObject(pair.Key), pair.Value);
		var mainMenu = (MainMenuCanvas)components[typeof(MainMenuCanvas)];
		mainMenu.giftizSpriteBadge = blankSprite("Giftiz Badge");
		mainMenu.giftizSpriteWarning = blankSprite("Giftiz Warning");

		// As the editor wired them, on their screens: a value change calls the canvas's handler. The
		// lists start at the top (scroll bar value 1).
		scrollbar("Gallery List Scrollbar", typeof(GalleryCanvas), "on_GalleryImageScrollbar_ValueChanged");
		scrollbar("Video List Scrollbar", typeof(VideoGalleryCanvas), "on_VideoListScrollbar_ValueChanged");
		scrollbar("Music Track List Scrollbar", typeof(MusicCanvas), "on_MusicTrackListScrollbar_ValueChanged");
		scrollbar("Language List Scrollbar", typeof(LanguageChoiseCanvas), "on_LanguageListScrollbar_ValueChanged");
		var music = (MusicCanvas)components[typeof(MusicCanvas)];
		valueControl<Slider>("Music Volume Slider", typeof(MusicCanvas), "MusicCanvas.on_MusicVolumeSlider_ValueChanged")
			.onValueChanged.AddListener(music.on_MusicVolumeSlider_ValueChanged);
		valueControl<Toggle>("Shuffle Music Tracks Toggle", typeof(MusicCanvas), "MusicCanvas.on_ShuffleTracksToggle_ValueChanged")
			.onValueChanged.AddListener(music.on_ShuffleTracksToggle_ValueChanged);
		// The Twitter PIN screen's field, which the player types into.
		valueControl<InputField>("Twitter PIN Input Field", typeof(TwitterPINInputCanvas), "InputField.set_text");

		// MaterialGenerator copies this sample's material for every tube material.
		new GameObject("StraitTube02").AddComponent<MeshRenderer>().sharedMaterial = blankMaterial("Tube");

		GameObject cycleDeletionGame = new GameObject("Cycle Deletion Game");
		var game = (CycleDeletionGame)add(cycleDeletionGame, typeof(CycleDeletionGame));
		game.explosionPrefab = explosionPrefab();

		// The pseudo buttons stand in a column to the right of the 16 x 10 grid.
		for (int i = 0; i < pseudoButtons.Length; i++)
		{
			GameObject button = new GameObject(pseudoButtons[i].Key);
			button.transform.SetParent(cycleDeletionGame.transform);
			button.transform.position = new Vector3(17f, 0f, 9.5f - i);
			button.AddComponent<MeshRenderer>().sharedMaterial = blankMaterial("Pseudo Button");
			button.AddComponent<MeshCollider>();
			((PseudoButton)add(button, typeof(PseudoButton))).value = pseudoButtons[i].Value;
		}

		// The interaction blocker lies over the grid and the pseudo buttons: while the game shows it
		// (animations, the level complete screen), the mouse reaches nothing under it.
		var blocker = new GameObject("Interaction Blocker").AddComponent<BoxCollider>();
		blocker.center = new Vector3(9f, 5f, 5f);
		blocker.size = new Vector3(20f, 1f, 12f);
	}

	static void scrollbar(string name, Type canvasClass, string handler)
	{
		Scrollbar bar = valueControl<Scrollbar>(name, canvasClass, canvasClass.Name + "." + handler);
		bar.value = 1f;
		bar.onValueChanged.AddListener((UnityAction<float>)Delegate.CreateDelegate(
			typeof(UnityAction<float>), components[canvasClass], handler));
	}

	static T valueControl<T>(string name, Type canvasClass, string handler) where T : Selectable
	{
		T control = new GameObject(name).AddComponent<T>();
		control.transform.SetParent(components[canvasClass].transform);
		valueControls[handler] = control;
		return control;
	}

	static Component add(GameObject gameObject, Type type)
	{
		Component component = gameObject.AddComponent(type);
		components[type] = component;
		return component;
	}

	/// <summary>The explosion of explosive pieces: a prefab, so kept out of the running scene.</summary>
	static ParticleSystem explosionPrefab()
	{
		GameObject explosion = new GameObject("Explosion");
		explosion.SetActive(false);
		var particles = explosion.AddComponent<ParticleSystem>();
		particles.duration = 0.5f;
		particles.loop = false;
		explosion.AddComponent<AudioSource>().clip = AudioClip.Create("Explosion", 44100 / 2, 1, 44100, false);
		explosion.AddComponent<ExplosionLightAndSound>();
		return particles;
	}

	static Material blankMaterial(string name)
	{
		return new Material(Shader.Find("Standard")) { name = name };
	}

	static Sprite blankSprite(string name)
	{
		var texture = new Texture2D(1, 1) { name = name };
		return Sprite.Create(texture, new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
	}
}
