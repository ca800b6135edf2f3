using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each scene that the scripts load, by name, with the values set on its objects, as the
/// engine's scene files would. Art is blank placeholders: a texture, material or clip is only a name
/// (a texture also a size). GUITextures stand at a fraction of the screen with a pixel inset, as the
/// scripts lay them out.
/// </summary>
public static class Scenes
{
	static readonly string[] courses = { "practice", "FREE", "a", "b", "c", "d", "e", "f" };

	/// <summary>The controls that the start can put on the ball in place of ballControl, or on the camera pivot in place of camPivot.</summary>
	public static readonly Type[] strokeControls = { typeof(ballControlAndroid), typeof(g), typeof(ballControl_old), typeof(ballControl_originalSource) };
	public static readonly Type[] cameraControls = { typeof(camPivot_originalJoystick), typeof(camPivot_old) };

	public static void Build(string name, params string[] controls)
	{
		switch (name) {
			case "Menu": Menu(); break;
			case "Main_Menu": MainMenu(); break;
			case "HowToPlay": HowToPlay(); break;
			case "LevelSelectCourse123": CourseSelect(("coursePractice", "LevelSelectPractice"), ("courseFree", "LevelSelectFREE"), ("courseA", "LevelSelectA"), ("mainMenuButton", "Main_Menu"), ("nextPage", "LevelSelectCourse456")); break;
			case "LevelSelectCourse456": CourseSelect(("courseB", "LevelSelectB"), ("courseC", "LevelSelectC"), ("courseD", "LevelSelectD"), ("previousPage", "LevelSelectCourse123"), ("nextPage", "LevelSelectCourse789")); break;
			case "LevelSelectCourse789": CourseSelect(("courseE", "LevelSelectE"), ("courseF", "LevelSelectF"), ("previousPage", "LevelSelectCourse456")); break;
			case "LevelSelectPractice": HoleSelect("practice", "LevelSelectCourse123"); break;
			case "LevelSelectFREE": HoleSelect("FREE", "LevelSelectCourse123"); break;
			case "LevelSelectA": HoleSelect("a", "LevelSelectCourse123"); break;
			case "LevelSelectB": HoleSelect("b", "LevelSelectCourse456"); break;
			case "LevelSelectC": HoleSelect("c", "LevelSelectCourse456"); break;
			case "LevelSelectD": HoleSelect("d", "LevelSelectCourse456"); break;
			case "LevelSelectE": HoleSelect("e", "LevelSelectCourse789"); break;
			case "LevelSelectF": HoleSelect("f", "LevelSelectCourse789"); break;
			// No code here draws the purchase screen: a blank placeholder.
			case "Upgrade": break;
			default:
				if (name.Length >= 5 && name.StartsWith("Hole") && name[4] >= '1' && name[4] <= '9' && (name.Length == 5 || courses.Contains(name.Substring(5)))) {
					Hole(controls);
					break;
				}
				throw new ArgumentException("No scene named " + name);
		}
	}

	/// <summary>The desktop build's menu: the game and music objects, kept across scenes.</summary>
	static void Menu()
	{
		startgame start = new GameObject("startGame").AddComponent<startgame>();
		GameObject round = new GameObject("game") { tag = "game" };
		game g = round.AddComponent<game>();
		g.noOfHoles = 9;
		// Par of hole N in holes[N].
		g.holes = new[] { 0, 3, 4, 3, 4, 5, 3, 4, 3, 5 };
		g.holesHits = new int[10];
		g.holesTotal = new int[10];
		g.normalSW = 1024;
		g.normalSH = 768;
		g.minigolfSkin = new GUISkin { name = "minigolfSkin" };
		g.mainMenuBack = Art("mainMenuBack", 1024, 768);
		g.scores9 = Art("scores9", 600, 260);
		g.parHits = Art("parHits", 160, 80);
		g.holeTotal = Art("holeTotal", 160, 80);
		g.totalScoreTex = Art("totalScore", 400, 300);
		start.game = Engine.Prefab(round);
		GameObject music = new GameObject("music") { tag = "music" };
		music.AddComponent<musicscript>();
		music.AddComponent<AudioSource>();
		start.music = Engine.Prefab(music);
	}

	static void MainMenu()
	{
		mainMenuScript menu = new GameObject("mainMenu").AddComponent<mainMenuScript>();
		menu.menuLogo = Gui("logo", "logo", 0.1f, 0.8f, 640, 90);
		menu.menuButtons = new[] {
			Gui("startButton", "start", 0, 0.6f, 320, 87), Gui("howToButton", "howToPlay", 0, 0.4f, 320, 87),
			Gui("checkinButton", "checkin", 0, 0.2f, 320, 87), Gui("storeButton", "moreGames", 0, 0.03f, 320, 51)
		};
		menu.menuBG = Backgrounds("menu");
		(menu.loadingScreen, menu.loadingBG) = Loading();
	}

	static void HowToPlay()
	{
		new GameObject("howTo").AddComponent<howTo>().levelToLoad = "Main_Menu";
		Gui("howToPicture", "howToPicture", 0, 0, 0, 0, "Player");
	}

	/// <summary>A course page: three course buttons in a column, then the page buttons.</summary>
	static void CourseSelect(params (string texture, string level)[] buttons)
	{
		Course_Select select = new GameObject("courseSelect").AddComponent<Course_Select>();
		select.levelBG = Backgrounds("course");
		select.levels = buttons.Select((b, i) => i < 3 ? Gui(b.texture, b.texture, 0.09f, 0.72f - i * 0.22f, 0, 0) : Gui(b.texture, b.texture, 0.1f, 0.05f, 0, 0)).ToArray();
		select.allLevelNames = buttons.Select(b => b.level).ToArray();
		(select.loadingScreen, select.loadingBG) = Loading();
	}

	/// <summary>
	/// A course's hole select: holes 1-9 in a 3 x 3 grid (the script places the columns and the
	/// first two rows), each with three stars below it, and the button back to the course's page.
	/// </summary>
	static void HoleSelect(string course, string page)
	{
		d select = new GameObject("holeSelect").AddComponent<d>();
		select.levelBG = Backgrounds("holeSelect");
		select.levelsTexture = Enumerable.Range(1, 9).Select(n => (Texture)Art("hole" + n, 100, 90)).ToArray();
		select.starCompleted = Art("starCompleted", 24, 21);
		select.starNotCompleted = Art("starNotCompleted", 24, 21);
		float[] columns = { 0.145f, 0.43f, 0.71f };
		float[] rows = { 0.63f, 0.45f, 0.27f };
		GUITexture[][] stars = new GUITexture[9][];
		select.levels = new GUITexture[10];
		for (int i = 0; i < 9; i++) {
			float x = columns[i % 3], y = rows[i / 3];
			select.levels[i] = Gui("hole" + (i + 1), "", x, y, 100, 90);
			select.levels[i].texture = i == 0 ? select.levelsTexture[0] : Art("lockedLevel", 100, 90);
			stars[i] = Enumerable.Range(0, 3).Select(k => Gui("hole" + (i + 1) + "Star" + (k + 1), "", x + k * 0.04f, y - 0.04f, 24, 21)).ToArray();
			foreach (GUITexture star in stars[i]) {
				star.texture = select.starNotCompleted;
			}
		}
		select.levels[9] = Gui("backButton", "backButton", 0.35f, 0.1f, 179, 71);
		(select.level1Stars, select.level2Stars, select.level3Stars) = (stars[0], stars[1], stars[2]);
		(select.level4Stars, select.level5Stars, select.level6Stars) = (stars[3], stars[4], stars[5]);
		(select.level7Stars, select.level8Stars, select.level9Stars) = (stars[6], stars[7], stars[8]);
		select.allLevelNames = Enumerable.Range(1, 9).Select(n => "Hole" + n + course).Append(page).ToArray();
		select.levelTitle = courses.Select(c => (Texture)Art("title" + c, 350, 101)).ToArray();
		select.courseTitle = Engine.Prefab(Gui("courseTitle", "courseTitle", 0.25f, 0.76f, 350, 101, "courseTitle").gameObject);
		(select.loadingScreen, select.loadingBG) = Loading();
		GameObject selector = new GameObject("selector");
		selector.AddComponent<Animation>().AddClip(new AnimationClip { name = "idle" }, "idle");
		selector.AddComponent<selectanimation>();
	}

	/// <summary>
	/// A hole: the start point facing a heading of 180 degrees about y, the hole 10 units ahead of it,
	/// trigger boxes out of bounds around the course (x from -4 to 4, z from -14 to 4), the fall limit
	/// below it, the hit button and the joystick. Each named control stands in place of the ball's
	/// ballControl or the pivot's camPivot, which stay, disabled; testhole gets an object of its own.
	/// </summary>
	static void Hole(string[] controls)
	{
		GameObject start = new GameObject("startPoint");
		start.transform.localRotation = Quaternion.Euler(0, 180, 0);
		start.AddComponent<gizmoscript>().gizmoname = "startPoint.png";
		startscript spawn = start.AddComponent<startscript>();
		spawn.ball = Engine.Prefab(Ball());
		spawn.camControl = Engine.Prefab(CamControl());
		foreach (Type type in strokeControls.Where(t => controls.Contains(t.Name))) {
			ballControl mouse = spawn.ball.GetComponent<ballControl>();
			mouse.enabled = false;
			Component control = spawn.ball.AddComponent(type);
			foreach (string field in new[] { "pBar", "gSkin", "ahhhhSound", "ballHitSound", "hitTex" }) {
				type.GetField(field)?.SetValue(control, typeof(ballControl).GetField(field).GetValue(mouse));
			}
		}
		foreach (Type type in cameraControls.Where(t => controls.Contains(t.Name))) {
			spawn.camControl.GetComponent<camPivot>().enabled = false;
			// Its sensitivity starts at 0, and its comment leaves it to the scene to set.
			if (spawn.camControl.AddComponent(type) is camPivot_originalJoystick joystick) {
				joystick.sensitivity = 1;
			}
		}
		if (controls.Contains("testhole")) {
			new GameObject("testhole").AddComponent<testhole>();
		}

		Gui("hitButton", "hitButton", 0.353f, 0.01f, 146, 137);
		Gui("joystick", "joystick", 0.05f, 0.35f, 100, 100, "joystick").gameObject.AddComponent<Joystick>();

		GameObject hole = Box("hole", new Vector3(0, 0, -10), new Vector3(2, 2, 2));
		triggercontrol cup = hole.AddComponent<triggercontrol>();
		cup.ballInHole = new AudioClip { name = "ballInHole" };
		cup.apSound = new AudioClip { name = "applause" };
		hole.AddComponent<AudioSource>();

		foreach ((string side, Vector3 centre, Vector3 size) in new[] {
			("Left", new Vector3(-9, 0, -5), new Vector3(10, 10, 40)), ("Right", new Vector3(9, 0, -5), new Vector3(10, 10, 40)),
			("Far", new Vector3(0, 0, -19), new Vector3(8, 10, 10)), ("Near", new Vector3(0, 0, 9), new Vector3(8, 10, 10))
		}) {
			Box("outOfBounds" + side, centre, size).AddComponent<GameOverTrigger>();
		}

		GameObject fall = new GameObject("fallLimit");
		fall.transform.localPosition = new Vector3(0, -5, 0);
		fall.AddComponent<falllimit>();

	}

	/// <summary>The ball: a stroke of power P rolls about P units (drag 1).</summary>
	static GameObject Ball()
	{
		GameObject ball = new GameObject("ball") { tag = "ball" };
		ballControl control = ball.AddComponent<ballControl>();
		control.pBar = Enumerable.Range(0, 19).Select(n => Art("powerBar" + n, 200, 40)).ToArray();
		control.gSkin = new GUISkin { name = "golfSkin" };
		control.ahhhhSound = new AudioClip { name = "ahhhh" };
		control.ballHitSound = new AudioClip { name = "ballHit" };
		control.hitTex = Art("hitButton", 146, 137);
		ball.AddComponent<Rigidbody>().drag = 1;
		ball.AddComponent<Collider>().size = new Vector3(0.2f, 0.2f, 0.2f);
		ball.AddComponent<AudioSource>();
		ball.AddComponent<Renderer>().material = new Material { name = "ball" };
		return ball;
	}

	/// <summary>The camera control: the pivot with its camera and the aim arrow, and the prefabs of its buttons and screens.</summary>
	static GameObject CamControl()
	{
		GameObject pivot = new GameObject("camController") { tag = "camController" };
		camPivot control = pivot.AddComponent<camPivot>();
		control.myGUISkin2 = new GUISkin { name = "sensitivitySkin" };
		control.myGUISkinMetal = new GUISkin { name = "metalSkin" };
		control.leftButtonPrefab = Engine.Prefab(Gui("leftButton", "turnLeft", 0, 0, 100, 100, "leftButton").gameObject);
		control.rightButtonPrefab = Engine.Prefab(Gui("rightButton", "turnRight", 0, 0, 100, 100, "rightButton").gameObject);
		control.Retry = Engine.Prefab(Gui("retryButton", "retry", 0, 0, 129, 51, "retryButton").gameObject);
		control.Menu = Engine.Prefab(Gui("menuButton", "menu", 0, 0, 129, 51, "menuButton").gameObject);
		(control.loadingScreen, control.loadingBG) = Loading();
		control.finishLevel = Engine.Prefab(FinishScreen());
		GameObject camera = new GameObject("ballCamera") { tag = "ballCam" };
		camera.transform.parent = pivot.transform;
		camera.transform.localPosition = new Vector3(0, 3, -8);
		// The aim arrow turns with the pivot, just ahead of the ball.
		GameObject aim = new GameObject("aimArrow");
		aim.transform.parent = pivot.transform;
		aim.transform.localPosition = new Vector3(0, 0, 1);
		arrow pointer = aim.AddComponent<arrow>();
		pointer.matArrow = new Material { name = "arrow" };
		pointer.matInvisible = new Material { name = "invisible" };
		aim.AddComponent<Renderer>().material = pointer.matArrow;
		return pivot;
	}

	/// <summary>
	/// The finish screen with its three stars and its buttons (retry, menu, check-in) as children.
	/// camPivot shows it at (0.11, 0.31) and it is created facing the start's heading, 180 degrees
	/// about y, which turns its children's local x to the left: a child at local x -0.29 stands at
	/// 0.40. The buttons stand clear of the desktop scorecard's buttons.
	/// </summary>
	static GameObject FinishScreen()
	{
		GUITexture screen = Gui("finishScreen", "finishScreen", 0, 0, 600, 260, "finishScreen");
		finishHole finish = screen.gameObject.AddComponent<finishHole>();
		finish.starMarked = Art("starMarked", 63, 63);
		finish.starUnMarked = Art("starUnMarked", 63, 63);
		finish.stars = Enumerable.Range(0, 3).Select(k => Gui("finishStar" + (k + 1), "starUnMarked", -0.24f - k * 0.1f, 0.24f, 63, 63, parent: screen.transform)).ToArray();
		finish.menuButtons = new[] { "retry", "menu", "checkin" }.Select((b, k) => Gui("finish" + b, "finish" + b, -0.01f - k * 0.28f, 0.02f, 129, 51, parent: screen.transform)).ToArray();
		return screen.gameObject;
	}

	static GameObject Box(string name, Vector3 centre, Vector3 size)
	{
		GameObject box = new GameObject(name);
		box.transform.localPosition = centre;
		Collider trigger = box.AddComponent<Collider>();
		trigger.size = size;
		trigger.isTrigger = true;
		return box;
	}

	/// <summary>The loading popup and its backdrop, as prefabs; the scripts show, place and size them.</summary>
	static (GameObject, GameObject) Loading() => (
		Engine.Prefab(Gui("loadingPopUp", "loading", 0, 0, 350, 90, "loadingPopUp").gameObject),
		Engine.Prefab(Gui("loadingBG", "loadingBackground", 0, 0, 0, 0, "loadingBG").gameObject));

	/// <summary>Two full-screen backgrounds; the scripts size them to the screen.</summary>
	static GUITexture[] Backgrounds(string scene) => new[] { Gui(scene + "Background", scene + "Background", 0, 0, 0, 0), Gui(scene + "Overlay", scene + "Overlay", 0, 0, 0, 0) };

	static Texture2D Art(string name, int width, int height) => new Texture2D(width, height) { name = name };

	/// <summary>A GUITexture at (x, y), a fraction of the screen, with a pixel inset of width x height.</summary>
	static GUITexture Gui(string name, string texture, float x, float y, float width, float height, string tag = "Untagged", Transform parent = null)
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(x, y, 0);
		o.transform.localScale = Vector3.zero;
		GUITexture t = o.AddComponent<GUITexture>();
		t.texture = Art(texture, (int)width, (int)height);
		t.pixelInset = new Rect(0, 0, width, height);
		return t;
	}
}
