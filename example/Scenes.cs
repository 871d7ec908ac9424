// The player's scenes, wired as the Unity editor would have wired them. Art and sound are blank
// placeholders with a name.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// What a press on each button of the scene does, by the button's name.
	/// </summary>
	public static readonly Dictionary<string, Action<GameObject>> buttons = new Dictionary<string, Action<GameObject>>();

	/// <summary>
	/// The board: ten columns of 0.5 from x -2.5, rows of 0.5 from the floor's top at y 0.
	/// </summary>
	public const float left = -2.5f, cell = 0.5f;
	/// <summary>
	/// With cell 0.5 these give a board 5 wide, x -2.5 to 2.5, and 7.5 high; Program's board output
	/// sizes its grid by them and drops any cube outside.
	/// </summary>
	public const int columns = 10, rows = 15;
	/// <summary>
	/// Game sets these before its CubePrefab calls, which copy them into every cube prefab, so that
	/// order must stay; they keep the last Game scene's objects between loads.
	/// </summary>
	static GameObject particle;
	static TextMessage popupText;

	public static void Register()
	{
		// Program loads "Splash" right after this, and the scene names given to SplashController
		// and to each Redirect below must be among these keys.
		Scene("Splash", Splash);
		Scene("Main", Menu);
		Scene("Loading", Loading);
		Scene("Game", Game);
		Scene("Store", Store);
		Scene("Ranking", Ranking);
	}

	static void Scene(string name, Action build)
	{
		// Clearing first drops the previous scene's presses, so Tap only reaches buttons the new
		// scene wired; within a scene a repeated name keeps the last press, as with the two Menu
		// buttons of Game.
		PlayerLoop.scenes[name] = () => { buttons.Clear(); build(); };
	}

	static GameObject Make(string name, GameObject parent = null)
	{
		// The public constructor places the object in the scene at once; the parent only sets
		// transform.parent, which in these stubs decides activity and Show's grouping, not
		// position.
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	static UILabel Label(string name, GameObject parent, string text = "")
	{
		// The label sits on a new child, so Show lists it under the top object as name=text, e.g.
		// "Paused: Title=".
		UILabel label = Make(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static UISprite Sprite(GameObject go, string spriteName)
	{
		// Adds to the given object instead of making one: pass Make(...) for a child sprite, or
		// the object itself for its own.
		UISprite sprite = go.AddComponent<UISprite>();
		sprite.spriteName = spriteName;
		return sprite;
	}

	static void Button(GameObject go, Action<GameObject> press)
	{
		// The UIButton is what Tap checks for isEnabled and enabled; the press is filed under the
		// object's name at this moment, and Tap also accepts a "(Clone)" of that name.
		go.AddComponent<UIButton>();
		buttons[go.name] = press;
	}

	static T Named<T>(string name) where T : UnityEngine.Object, new()
	{
		return new T { name = name };
	}

	static TweenPosition Tween(GameObject go)
	{
		TweenPosition tween = go.AddComponent<TweenPosition>();
		// The object starts at (0, -10, 0), with from set there; the stub TweenPosition starts in
		// Reverse, so SlidOut hides this object and its children from Tap and Show until Play or
		// Toggle turns it Forward, which moves it to to, left at zero.
		tween.from = go.transform.position = new Vector3(0, -10, 0);
		return tween;
	}

	static Redirect Redirect(string name, string scene, GameObject parent = null)
	{
		GameObject go = Make(name, parent);
		Redirect redirect = go.AddComponent<Redirect>();
		redirect._scene = scene;
		// The press looks up the Redirect on the tapped object rather than using redirect, so the
		// two Menu buttons of Game, sharing one entry, each run their own.
		Button(go, g => g.GetComponent<Redirect>().Load());
		return redirect;
	}

	static void Splash()
	{
		SplashController splash = Make("Splash").AddComponent<SplashController>();
		splash._timeToWait = 2;
		splash._nextScene = "Main";
		GameObject logo = Make("Logo");
		// A 480 by 300 inset offset by half its size, so it is centred on the texture's position.
		logo.AddComponent<GUITexture>().pixelInset = new Rect(-240, -150, 480, 300);
		logo.AddComponent<ResizeGUITexture>();
	}

	static void Menu()
	{
		Make("StepControl").AddComponent<StepControl>();
		// One Level object per level, 1 to MaxLevel (24), named Level1 to Level24 for Tap; level
		// is declared inside the loop, so each press calls its own Level.
		for (int i = 1; i <= GameManager.Instance.MaxLevel; i++)
		{
			GameObject go = Make("Level" + i);
			Level level = go.AddComponent<Level>();
			level.level = i;
			level.levelNumber = go.AddComponent<UILabel>();
			level.star1 = Sprite(Make("Star1", go), "Star");
			level.star2 = Sprite(Make("Star2", go), "Star");
			level.star3 = Sprite(Make("Star3", go), "Star");
			level.padlock = Sprite(Make("Padlock", go), "Padlock");
			Button(go, g => level.Clicked());
		}
		GameObject stars = Make("Stars");
		stars.AddComponent<UILabel>();
		stars.AddComponent<Stars>();
		Coins();
		SelectedLanguage language = Make("SelectedLanguage").AddComponent<SelectedLanguage>();
		language._unselectedColor = Color.grey;
		language._english = Sprite(Make("English"), "English");
		language._portuguese = Sprite(Make("Portuguese"), "Portuguese");
		Button(language._english.gameObject, g => language.SetEnglishLanguage());
		Button(language._portuguese.gameObject, g => language.SetPortugueseLanguage());
		// Game calls Sound too, so both scenes have a Sound button with its State label.
		Sound();
		Exit exit = Make("Exit").AddComponent<Exit>();
		Button(exit.gameObject, g => exit.Load());
		MoreGames moreGames = Make("MoreGames").AddComponent<MoreGames>();
		Button(moreGames.gameObject, g => moreGames.GoToMoreGames());
		FacebookLike like = Make("FacebookLike").AddComponent<FacebookLike>();
		Button(like.gameObject, g => like.OpenURL());
		// Here the button and the scene it loads share a name; Store and Ranking each end with a
		// Back redirect to Main.
		Redirect("Store", "Store");
		Redirect("Ranking", "Ranking");
	}

	static void Coins()
	{
		GameObject coins = Make("Coins");
		coins.AddComponent<UILabel>();
		coins.AddComponent<Coins>();
	}

	static void Sound()
	{
		GameObject go = Make("Sound");
		Sound sound = go.AddComponent<Sound>();
		sound._sprite = Sprite(go, "WithSound");
		sound._labelState = Label("State", go);
		Button(go, g => sound.ChangeSoundState());
	}

	static void Loading()
	{
		// Loading has no buttons and no camera: only LoadingSceneControl runs there.
		Make("Loading").AddComponent<LoadingSceneControl>();
	}

	static void Game()
	{
		GameObject camera = Make("Main Camera");
		// Tagged so Camera.main finds it; Program's touch and board output need Camera.main, so
		// only this scene has a board. At y 3.5 with size 4 it sees y -0.5 to 7.5, all 15 rows;
		// touch 0 0 aims at (-2.25, 0.25), viewport y (0.25 - 3.5) / 8 + 0.5 = 0.09375.
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 3.5f, -10);
		camera.AddComponent<Camera>().orthographicSize = 4;
		GameControl control = camera.AddComponent<GameControl>();
		control.effectLight = Make("Light").AddComponent<Light>();
		Make("ClickControl").AddComponent<ClickControl>();

		// Made with PlayerLoop.Prefab, not Make, and must come before the CubePrefab calls below,
		// which read particle and popupText.
		particle = PlayerLoop.Prefab("Particle");
		particle.AddComponent<AudioSource>();
		GameObject popup = PlayerLoop.Prefab("Popup");
		popupText = popup.AddComponent<TextMessage>();
		GUIText guiText = popup.AddComponent<GUIText>();
		guiText.fontSize = 30;
		guiText.material = Named<Material>("Font");
		popup.AddComponent<ResizeGUIText>();

		LevelControl level = Make("LevelControl").AddComponent<LevelControl>();
		// Each tag passed here is a key of Program's letters table, so these cubes show on the
		// board.
		level.cubeRed = CubePrefab<CubeRed>("CubeRed").gameObject;
		level.cubeGreen = CubePrefab<CubeGreen>("CubeGreen").gameObject;
		level.cubeBlue = CubePrefab<CubeBlue>("CubeBlue").gameObject;
		level.cubeYellow = CubePrefab<CubeYellow>("CubeYellow").gameObject;
		level.cubeOrange = CubePrefab<CubeOrange>("CubeOrange").gameObject;
		level.cubePurple = CubePrefab<CubePurple>("CubePurple").gameObject;
		level.cubeBomb = CubePrefab<CubeBomb>("CubeBomb").gameObject;
		level.cubeSteel = CubePrefab<CubeSteel>("CubeSteel").gameObject;
		level.cubeWind = CubePrefab<CubeWind>("CubeWind").gameObject;
		CubeClock clock = CubePrefab<CubeClock>("CubeClock");
		clock.gameObject.AddComponent<AudioSource>();
		clock.clock = Named<Material>("Clock");
		clock.clock1 = Named<Material>("Clock1");
		clock.clock2 = Named<Material>("Clock2");
		clock.clock3 = Named<Material>("Clock3");
		clock.clock4 = Named<Material>("Clock4");
		clock.clock5 = Named<Material>("Clock5");
		level.cubeClock = clock.gameObject;
		CubeStar star = CubePrefab<CubeStar>("CubeStar");
		star.star = Named<Material>("Star");
		star.starBlue = Named<Material>("StarBlue");
		star.starYellow = Named<Material>("StarYellow");
		star.starGreen = Named<Material>("StarGreen");
		star.starRed = Named<Material>("StarRed");
		star.starOrange = Named<Material>("StarOrange");
		star.starPurple = Named<Material>("StarPurple");
		level.cubeStar = star.gameObject;
		CubeParachute parachute = CubePrefab<CubeParachute>("CubeParachute");
		parachute.parachute = Named<Material>("Parachute");
		parachute.parachute1 = Named<Material>("Parachute1");
		parachute.parachute2 = Named<Material>("Parachute2");
		parachute.parachute3 = Named<Material>("Parachute3");
		parachute.parachute4 = Named<Material>("Parachute4");
		parachute.parachute5 = Named<Material>("Parachute5");
		level.cubeParachute = parachute.gameObject;

		GameObject respawnObject = Make("Respawn");
		// At y 7, inside row 14, the board's top row.
		respawnObject.transform.position = new Vector3(0, 7, 0);
		respawnObject.transform.localScale = new Vector3(5, 1, 1);
		Respawn respawn = respawnObject.AddComponent<Respawn>();
		respawn.cubeDestructor = CubePrefab<CubeDestructor>("CubeDestructor").gameObject;
		// Built from CubeCancelClock but tagged CubeClock, so on the board it shows as C, like a
		// clock cube; bomb and star reuse LevelControl's prefabs.
		respawn.cubeCancelClock = CubePrefab<CubeCancelClock>("CubeClock").gameObject;
		respawn.cubeBomb = level.cubeBomb;
		respawn.cubeStar = level.cubeStar;

		GameObject floor = Make("Floor");
		floor.tag = "Finish";
		floor.transform.position = new Vector3(0, -0.5f, 0);
		floor.transform.localScale = new Vector3(10, 1, 1);
		floor.AddComponent<Collider>();
		GameObject limit = Make("Limit");
		// A trigger at y 6.4, inside board row 12 (6.4 / 0.5 = 12.8, floored).
		limit.transform.position = new Vector3(0, 6.4f, 0);
		limit.transform.localScale = new Vector3(10, 0.1f, 1);
		limit.AddComponent<Collider>().isTrigger = true;

		TextController messages = Make("TextController").AddComponent<TextController>();
		messages._bonus = Message("Bonus");
		messages._bonusPoint = Message("BonusPoint");
		messages._good = Message("Good");
		messages._great = Message("Great");
		messages._master = Message("Master");

		GameObject pausedObject = Make("Paused");
		Paused paused = pausedObject.AddComponent<Paused>();
		paused.text = Label("Title", pausedObject);
		paused.cubeRedText = Label("Red", pausedObject);
		paused.cubeBlueText = Label("Blue", pausedObject);
		paused.cubeYellowText = Label("Yellow", pausedObject);
		paused.cubeGreenText = Label("Green", pausedObject);
		paused.cubeOrangeText = Label("Orange", pausedObject);
		paused.cubePurpleText = Label("Purple", pausedObject);
		// The Pause button is a separate top-level object; its press goes to Paused, whose labels
		// are children of Paused.
		Button(Make("Pause"), g => paused.Clicked());

		GameObject clickObject = Make("Click");
		Sprite(clickObject, "ClickBar");
		// Show prints the ClickBar sprite with its fillAmount once below 1, e.g. "ClickBar 0.50",
		// beside the Clicks label.
		clickObject.AddComponent<Click>()._text = Label("Clicks", clickObject);

		GameObject statusObject = Make("MissionCubeStatus");
		MissionCubeStatus status = statusObject.AddComponent<MissionCubeStatus>();
		status.cubeRedText = Label("Red", statusObject);
		status.cubeBlueText = Label("Blue", statusObject);
		status.cubeYellowText = Label("Yellow", statusObject);
		status.cubeGreenText = Label("Green", statusObject);
		status.cubeOrangeText = Label("Orange", statusObject);
		status.cubePurpleText = Label("Purple", statusObject);

		// Each item button presses by SendMessage("Clicked") on the tapped object, so any
		// component there with a Clicked method runs.
		Item<ItemCubeBomb>("ItemBomb");
		Item<ItemCubeStar>("ItemStar");
		Item<ItemDestructor>("ItemDestructor");
		Item<ItemCancelClock>("ItemCancelClock");

		foreach (string name in new[] { "Game", "Bomb", "Parachute", "Star", "Clock" })
		{
			// Each panel starts slid out by Tween, and its sprite is named Slide plus the panel's
			// name; slide is declared in the loop body, so each press reaches its own GameSlide.
			GameObject go = Make(name);
			Sprite(go, "Slide" + name);
			GameSlide slide = go.AddComponent<GameSlide>();
			slide._slide = Tween(go);
			Button(go, g => slide.Clicked());
		}

		GameObject endObject = Make("TheEnd");
		endObject.AddComponent<AudioSource>();
		// The end panel starts slid out, and both remainder labels start inactive; the completed
		// and failed button groups are its children, so SlidOut hides them with it.
		Tween(endObject);
		TheEnd end = endObject.AddComponent<TheEnd>();
		end.endLevel = GameManager.Instance.MaxLevel;
		end.text = Label("Title", endObject);
		end.coinsText = Label("Coins", endObject);
		end.stars = Sprite(Make("Stars", endObject), "Stars");
		end.starLeft = Sprite(Make("StarLeft", endObject), "StarLeft");
		end.starCenter = Sprite(Make("StarCenter", endObject), "StarCenter");
		end.starRight = Sprite(Make("StarRight", endObject), "StarRight");
		end.middleStarRemainder = Label("MiddleStarRemainder", endObject);
		end.middleStarRemainder.gameObject.SetActive(false);
		end.rightStarRemainder = Label("RightStarRemainder", endObject);
		end.rightStarRemainder.gameObject.SetActive(false);
		end._completedSound = Named<AudioClip>("Completed");
		end._failedSound = Named<AudioClip>("Failed");
		end.buttonsCompleted = Make("ButtonsCompleted", endObject).AddComponent<UIWidget>();
		// Next and Retry get an empty scene, and Next is marked _nextLevel; both Menu redirects
		// load Main.
		Redirect("Next", "", end.buttonsCompleted.gameObject)._nextLevel = true;
		Redirect("Menu", "Main", end.buttonsCompleted.gameObject);
		end.buttonsFailed = Make("ButtonsFailed", endObject).AddComponent<UIWidget>();
		Redirect("Retry", "", end.buttonsFailed.gameObject);
		Redirect("Menu", "Main", end.buttonsFailed.gameObject);
		// Links the end panel to the GameControl on the camera.
		control._theEnd = end;

		// This Redirect gets no Button, so Tap cannot press it; it carries _scapeOn, as the Back
		// redirects of Store and Ranking do.
		Redirect escape = Make("Redirect").AddComponent<Redirect>();
		escape._scene = "Main";
		escape._scapeOn = true;
		Sound();
	}

	/// <summary>
	/// A cube prefab: its script, a box that falls, a material, the particle and the count popup.
	/// </summary>
	static T CubePrefab<T>(string tag) where T : Cube, new()
	{
		// Named by the cube type, e.g. "CubeClock", with the tag that Board reads, and scaled to
		// one board cell; particle and popupText must already be set by Game.
		GameObject go = PlayerLoop.Prefab(typeof(T).Name);
		go.tag = tag;
		go.transform.localScale = new Vector3(cell, cell, cell);
		go.AddComponent<Collider>();
		go.AddComponent<Rigidbody>();
		go.AddComponent<Renderer>().material = Named<Material>(typeof(T).Name);
		T cube = go.AddComponent<T>();
		cube.particle = particle;
		cube.text = popupText;
		return cube;
	}

	static GameObject Message(string name)
	{
		GameObject go = PlayerLoop.Prefab(name);
		go.AddComponent<UISprite>();
		// The keys are the message name plus the language, e.g. "GoodEnglish" and
		// "GoodPortuguese".
		Text text = go.AddComponent<Text>();
		text._english = name + "English";
		text._portuguese = name + "Portuguese";
		return go;
	}

	static void Item<T>(string name) where T : Item, new()
	{
		GameObject go = Make(name);
		T item = go.AddComponent<T>();
		item.name = name;
		item.text = Label("Amount", go);
		Button(go, g => g.SendMessage("Clicked"));
	}

	static void Store()
	{
		Coins();
		// The press looks up NotEnoughCoins on the tapped object, so it acts on whichever copy Tap
		// found, a "(Clone)" included, rather than on this prefab.
		GameObject message = PlayerLoop.Prefab("NotEnoughCoins");
		Sprite(message, "NotEnoughCoins");
		NotEnoughCoins notEnough = message.AddComponent<NotEnoughCoins>();
		Button(message, g => g.GetComponent<NotEnoughCoins>().Destroy());
		// Prices: bomb 10, star 15, destructor 30, cancel clock 20 coins; all four share one
		// NotEnoughCoins prefab.
		Buy("BuyBomb", "ItemBomb", 10, notEnough);
		Buy("BuyStar", "ItemStar", 15, notEnough);
		Buy("BuyDestructor", "ItemDestructor", 30, notEnough);
		Buy("BuyCancelClock", "ItemCancelClock", 20, notEnough);
		GameObject help = Make("StoreSlide");
		Sprite(help, "StoreHelp");
		StoreSlide slide = help.AddComponent<StoreSlide>();
		// The help panel starts slid out; Info calls Show on it and InfoClose calls Clicked.
		slide._slide = Tween(help);
		Button(Make("Info"), g => slide.Show());
		Button(Make("InfoClose"), g => slide.Clicked());
		Redirect("Back", "Main")._scapeOn = true;
	}

	static void Buy(string name, string item, int price, NotEnoughCoins message)
	{
		GameObject go = Make(name);
		go.AddComponent<AudioSource>();
		BuyItem buy = go.AddComponent<BuyItem>();
		buy.name = item;
		buy.price = price;
		buy.text = Label("Price", go);
		buy.textAmountNow = Label("Amount", go);
		buy._buy = Named<AudioClip>("Buy");
		buy._error = Named<AudioClip>("Error");
		buy.messageError = message;
		Button(go, g => buy.Clicked());
	}

	static void Ranking()
	{
		GameObject go = Make("FacebookScore");
		FacebookScore score = go.AddComponent<FacebookScore>();
		score._listNameLabel = new List<UILabel>();
		score._listScoreLabel = new List<UILabel>();
		// Five label pairs, Name1/Score1 to Name5/Score5, go into the two lists in order, so index
		// i holds the labels numbered i + 1.
		for (int i = 1; i <= 5; i++)
		{
			score._listNameLabel.Add(Label("Name" + i, go));
			score._listScoreLabel.Add(Label("Score" + i, go));
		}
		GameObject login = Make("LoginSubmit");
		// The login label sits on the button object itself, so Show prints it under LoginSubmit
		// with no name= prefix.
		score._loginSubmit = login.AddComponent<UILabel>();
		Button(login, g => score.OnClickSubmitOrLogin());
		GameObject shareObject = Make("Share");
		Share share = shareObject.AddComponent<Share>();
		share._submit = shareObject.AddComponent<UILabel>();
		share._submit.text = "Share";
		Button(shareObject, g => share.StartFBConnection());
		Redirect("Back", "Main")._scapeOn = true;
	}
}
