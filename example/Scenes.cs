// The game's five scenes, built in code where Unity would load its scene files: 0 the menu, 1 and 2
// the quiz of each pack, 3 and 4 the race of each pack. Every texture, clip and style is a blank
// placeholder with a name; the screen is 1024 by 768.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each builder creates its objects through Make, sets their fields while they are still inactive,
/// then calls Wake. Player.Load is given an index into Player.scenes.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Program sets this from its first argument before Register runs; only Menu reads it, copying
	/// it onto the Language component.
	/// </summary>
	public static Language.Country language = Language.Country.Danish;

	/// <summary>
	/// Where the quiz markers stand on the screen (x right, y up), QM1 to QM5 and QL1 to QL5.
	/// </summary>
	public static readonly Vector2[] markerSpots = { new Vector2(200, 450), new Vector2(400, 250), new Vector2(600, 450), new Vector2(800, 250), new Vector2(900, 500) };

	/// <summary>
	/// Make fills this and Wake empties it. A builder that doesn't end in Wake leaves its objects
	/// inactive and hands them on to the next builder's Wake.
	/// </summary>
	static readonly List<GameObject> toActivate = new List<GameObject>();

	public static void Register()
	{
		// PopUpWindow.Start sizes its layout from Screen.width and Screen.height; at 1024 by 768
		// its box is 102.4, 76.8, 819.2 by 614.4.
		Screen.SetResolution(1024, 768, false);
		// Clearing first keeps a second call from adding a second set. The list index is the scene
		// number, so scenes 3 and 4 both use the Race builder.
		Player.scenes.Clear();
		Player.scenes.Add(Menu);
		Player.scenes.Add(() => Quiz("QM"));
		Player.scenes.Add(() => Quiz("QL"));
		Player.scenes.Add(Race);
		Player.scenes.Add(Race);
	}

	static void Menu()
	{
		GameObject menu = Make("Menu");
		menu.AddComponent<Language>().language = language;
		UI_Menu ui = menu.AddComponent<UI_Menu>();
		ui.infoStyle = Style("infoStyle");
		ui.raceStyle = Style("raceStyle");
		ui.questionStyle = Style("questionStyle");
		ui.webStyle = Style("webStyle");
		ui.TexBackground = Texture("TexBackground");
		ui.TexLogo = Texture("TexLogo");
		ui.TexLoading = Texture("TexLoading");
		PopUp(menu, null);
		menu.AddComponent<AudioSource>();
		menu.AddComponent<MenuSoundPlayer>().menuSound = new AudioClip { name = "menuSound" };

		GameObject loading = Loading();
		GameObject logo = Make("Logo");
		logo.AddComponent<UpdateLogo>().sprite = logo.AddComponent<UISprite>();

		// The race packs load scenes 3 and 4, and the quiz packs load scenes 1 and 2; both pickers
		// start inactive.
		GameObject racePacks = Packs("RacePacks", 3, 4, loading);
		GameObject quizPacks = Packs("QuizPacks", 1, 2, loading);

		// Made inactive and left out of Wake, so it waits for a button to open it. Its children
		// are still listed, so their own flags are set and take effect once it activates.
		GameObject web = Make("WebPopup", null, false);
		Label(web, 3);
		Make("OpenSite", web).AddComponent<BtnOpenWebsite>();
		Make("WebClose", web).AddComponent<BtnHideParent>();

		GameObject guide = Make("Guide", null, false);
		guide.AddComponent<UILabel>();
		GetTexts texts = guide.AddComponent<GetTexts>();
		// Eleven guide pages, text IDs 4 to 14, which both arrows get as their controller.
		texts.textIDs = new int[] { 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 };
		Arrow("GuideNext", guide, texts, true);
		Arrow("GuidePrev", guide, texts, false);
		Make("GuideClose", guide).AddComponent<BtnHideParent>();

		Label(OpenPop("RaceButton", racePacks, loading).gameObject, 1);
		BtnOpenPop quiz = OpenPop("QuizButton", quizPacks, loading);
		Label(quiz.gameObject, 2);
		quiz.swedishDirectLoad = true;
		quiz.levelID = 1;
		OpenPop("WebButton", web, loading);
		OpenPop("InfoButton", guide, loading);
		Wake();
	}

	static void Quiz(string tagPrefix)
	{
		// Tagged MainCamera so that Camera.main finds it. Its ray starts at the camera's position
		// plus the screen point and runs along +z.
		GameObject camera = Make("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<ShowcaseCamera>();

		GameObject quiz = Make("Quiz");
		UI_Puzzle ui = quiz.AddComponent<UI_Puzzle>();
		ui.arrowStyle = Style("arrowStyle");
		ui.textStyle = Style("textStyle");
		ui.LoadingScreen = Loading();
		PopUp(quiz, "http://127.0.0.1:8090/");

		for (int i = 0; i < markerSpots.Length; i++)
		{
			// Each marker is named and tagged alike, QM1 to QM5 or QL1 to QL5. With the camera at
			// the origin, a screen point of 630, 470 lies within 50 of QM3 at 600, 450, so the ray
			// hits QM3's box at distance 19.5.
			GameObject marker = Make(tagPrefix + (i + 1));
			marker.tag = marker.name;
			marker.transform.position = new Vector3(markerSpots[i].x, markerSpots[i].y, 20);
			marker.AddComponent<BoxCollider>().size = new Vector3(100, 100, 1);
			marker.AddComponent<Renderer>();
		}

		GameObject fishes = Make("Fishes");
		fishes.AddComponent<Renderer>();
		fishes.AddComponent<TileAnimator>();
		Wake();
	}

	/// <summary>
	/// Scenes 3 and 4 both run this, so the two race packs get the same course.
	/// </summary>
	static void Race()
	{
		GameObject loading = Loading();
		GameObject racer = Make("Racer");
		racer.tag = "Player";
		racer.AddComponent<CharacterController>();
		Racer drive = racer.AddComponent<Racer>();
		drive.anim = racer.AddComponent<Animation>();
		drive.direction = new Vector3(0, 0, 1);
		racer.AddComponent<ParticleSystem>();
		racer.AddComponent<AudioSource>();
		racer.AddComponent<ParticleController>();

		GameObject goal = Make("Goal");
		goal.transform.position = new Vector3(0, 0, 24);
		// The trigger spans x -10 to 10, y -5 to 5 and z 23 to 25. A racer on the ground heading
		// along +z from the origin is inside it once it passes z 23, and CharacterController.Move
		// then sends OnTriggerEnter.
		BoxCollider box = goal.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(20, 10, 2);
		goal.AddComponent<RaceGoal>();

		GameObject obstacle = Make("Obstacle");
		obstacle.transform.position = new Vector3(5, 0, 12);
		obstacle.AddComponent<ObstacleAnimator>().yDistance = 10;

		GameObject timer = Make("Timer");
		timer.AddComponent<UpdTimer>().label = timer.AddComponent<UILabel>();

		GameObject victory = Make("Victory", null, false);
		GameObject race = Make("Race");
		RaceControls controls = race.AddComponent<RaceControls>();
		controls.buttonTexture = Texture("buttonTexture");
		controls.joystickTexture = Texture("joystickTexture");
		UI_Race ui = race.AddComponent<UI_Race>();
		ui.victoryInterface = victory;
		ui.racer = racer;
		Make("HideTouches").AddComponent<BtnDisableComponent>().component = race.AddComponent<TouchTester>();

		GameObject restart = Make("Restart", victory);
		restart.AddComponent<BtnRestartRace>().raceController = ui;
		restart.AddComponent<BtnHideParent>();
		BtnLoadLevel back = Make("BackToMenu", victory).AddComponent<BtnLoadLevel>();
		back.id = 0;
		back.loadingScreen = loading;
		Wake();
	}

	/// <summary>
	/// Made inactive, so that Awake sees the fields that the scene sets; Wake then activates the scene's
	/// objects in order, as Unity wakes a scene once it is loaded.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject gameObject = new GameObject(name);
		// Deactivated before any component is added, because AddComponent wakes a component at
		// once on an object that is active in the hierarchy.
		gameObject.SetActive(false);
		if (parent != null)
		{
			// Children take their activity from the parent, so a child of an inactive pop-up stays
			// asleep after Wake until the parent is activated.
			gameObject.transform.parent = parent.transform;
		}
		if (active)
		{
			toActivate.Add(gameObject);
		}
		return gameObject;
	}

	static void Wake()
	{
		foreach (GameObject gameObject in toActivate)
		{
			gameObject.SetActive(true);
		}
		toActivate.Clear();
	}

	static GameObject Loading()
	{
		// Each call makes a new inactive loading screen showing text 16.
		GameObject loading = Make("Loading", null, false);
		Label(loading, 16);
		return loading;
	}

	static GameObject Packs(string name, int level1, int level2, GameObject loading)
	{
		GameObject packs = Make(name, null, false);
		Label(packs, 15);
		BtnLoadLevel pack1 = Make(name.Replace("Packs", "Pack1"), packs).AddComponent<BtnLoadLevel>();
		pack1.id = level1;
		pack1.loadingScreen = loading;
		BtnLoadLevel pack2 = Make(name.Replace("Packs", "Pack2"), packs).AddComponent<BtnLoadLevel>();
		pack2.id = level2;
		pack2.loadingScreen = loading;
		Make(name + "Close", packs).AddComponent<BtnHideParent>();
		return packs;
	}

	static BtnOpenPop OpenPop(string name, GameObject popObject, GameObject loading)
	{
		BtnOpenPop button = Make(name).AddComponent<BtnOpenPop>();
		button.popObject = popObject;
		button.loadingScreen = loading;
		return button;
	}

	static void Arrow(string name, GameObject guide, GetTexts texts, bool next)
	{
		GameObject arrow = Make(name, guide);
		arrow.AddComponent<UISprite>();
		BtnNextText button = arrow.AddComponent<BtnNextText>();
		button.controller = texts;
		button.next = next;
	}

	static void Label(GameObject gameObject, int textID)
	{
		gameObject.AddComponent<UILabel>();
		// The label's text is left to GetText, which is given only its text ID.
		gameObject.AddComponent<GetText>().textID = textID;
	}

	static void PopUp(GameObject gameObject, string entryURL)
	{
		PopUpWindow popUp = gameObject.AddComponent<PopUpWindow>();
		popUp.boxStyle = Style("boxStyle");
		popUp.textStyle = Style("textStyle");
		popUp.buttonStyle = Style("buttonStyle");
		popUp.fieldStyle = Style("fieldStyle");
		popUp.toggleStyle = Style("toggleStyle");
		popUp.entryURL = entryURL;
	}

	static GUIStyle Style(string name)
	{
		// Blank except for its name, which the GUI stub prints with each control.
		return new GUIStyle { name = name };
	}

	static Texture2D Texture(string name)
	{
		return new Texture2D { name = name };
	}
}
