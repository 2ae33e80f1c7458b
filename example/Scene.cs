// The start. Unity would load the game's scene and call its scripts; no scene file is written, so this
// program builds the scene in code with the engine stand-in from stubs/, runs frames at 1/60 s and
// passes typed commands on (see README).
using System;
using System.Linq;
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// Status looks up each of these by exact name and reads activeInHierarchy, so every name here
	/// must be an object that Build makes, or Status throws.
	/// </summary>
	static readonly string[] screens = { "mainui", "volui", "infoUi", "shopui", "arrowui", "aboutui", "twoui" };

	static void Main()
	{
		Build();
		Console.WriteLine(Status());
		string line;
		while ((line = Console.ReadLine()) != null) Console.WriteLine(Do(line));
	}

	/// <summary>A launch: every script of src/ placed and wired as the scene would have them.</summary>
	public static void Build()
	{
		// This runs before any object is made. Build is also called again within one process, as
		// the tests do to relaunch.
		Host.Reset();
		// A new launch starts with fresh statics, as a new process would.
		Game.game = 0;
		TrailController.TrailState = 1;
		// There are thirty-two slots, and skins use ids 0 to 30.
		Player.arrowid = new int[32];
		Player.score = 0;

		GameObject cam = Make("main camera", null, "MainCamera", 0, 0);
		cam.transform.localPosition = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>();
		// The run starts at x 5, the score counts from there, and death puts the player back here.
		GameObject runner = Make("player", null, "Player", 5, 0);
		Player player = runner.AddComponent<Player>();
		player.fspeed = 6;
		runner.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "player0" };
		runner.AddComponent<Collider2D>().size = new Vector2(1, 0.5f);
		GameObject guiji = Make("guiji", runner);
		guiji.AddComponent<TrailRenderer>().material = new Material { name = "trail0" };
		guiji.AddComponent<TrailController>();
		GameObject sky = Make("sky", null, "sky");
		Sky s = sky.AddComponent<Sky>();
		// Set finds fields by name, so SkySprite1 to SkySprite6 must stay public fields of Sky.
		for (int i = 1; i <= 6; i++) Set(s, "SkySprite" + i, new Sprite { name = "sky" + i });
		sky.AddComponent<SpriteRenderer>();
		sky.AddComponent<Colorchange>();
		Make("spinner").AddComponent<Spinner>();
		GameObject view = Make("viewport");
		view.AddComponent<Camera>();
		UIViewport viewport = view.AddComponent<UIViewport>();
		viewport.sourceCamera = cam.GetComponent<Camera>();
		viewport.topLeft = Make("topLeft", null, "Untagged", -2.5f, 2.5f).transform;
		viewport.bottomRight = Make("bottomRight", null, "Untagged", 2.5f, -2.5f).transform;
		Piece("creat", null, "Creat", 12.8f, 0, 0.5f, 400);

		// Prefab templates: segments with a gap from -4 to 4 and a coin in it, backgrounds, the beat.
		for (int i = 1; i <= 30; i++)
		{
			// The first two templates are named wallone and walltwo, and the rest wall3 to wall30;
			// each name must match a public field of Player for Set.
			string name = i == 1 ? "wallone" : i == 2 ? "walltwo" : "wall" + i;
			GameObject segment = Make(name);
			segment.AddComponent<Die>();
			Piece("trigger", segment, "Creat", 0, 0, 0.5f, 400);
			// The floor spans y -204 to -4 and the ceiling 4 to 204, both over x 0 to 25.6, which
			// leaves the gap from -4 to 4 where the coin sits.
			Piece("floor", segment, "Wall", 12.8f, -104, 25.6f, 200);
			Piece("ceiling", segment, "Wall", 12.8f, 104, 25.6f, 200);
			Piece("coin", segment, "Gold", 12.8f, 0, 1, 1);
			Set(player, name, Host.Prefab(segment));
		}
		for (int i = 0; i <= 11; i++)
		{
			GameObject bg = Sprite("wallbg" + i, null, "bg", 0, 0);
			bg.AddComponent<Die>();
			Set(player, "wallbg" + i, Host.Prefab(bg));
		}
		GameObject wallzero = Piece("wallzero", null, "Creat", 0, 0, 0.5f, 400);
		wallzero.AddComponent<Die>();
		player.wallzero = Host.Prefab(wallzero);
		player.beat_a = Sprite("beat_a", null, "beat", 0, 0);
		player.beat_a.AddComponent<Die>();
		Host.Prefab(player.beat_a);
		GameObject icem = Make("icem");
		icem.AddComponent<Diezero>();
		Host.Prefab(icem);

		// Sounds; the menu music plays on awake.
		AudioSource click = Sound("clicksound"), run = Sound("runmusic"), menu = Sound("menumusic"), dead = Sound("deadsound"), gold = Sound("goldsound"), boxse = Sound("boxsound");
		menu.Play();
		player.bgm = run;
		player.mainse = menu;
		player.deadse = dead;
		player.goldse = gold;

		// Menu, sound and info UI.
		GameObject mainui = Make("mainui");
		Make("play", mainui).AddComponent<Game>();
		Shop shop = Make("shop", mainui).AddComponent<Shop>();
		Arrow arrow = Make("arrow", mainui).AddComponent<Arrow>();
		player.volui = Make("volui");
		GameObject volume = Make("volume", player.volui);
		Volume vol = volume.AddComponent<Volume>();
		volume.AddComponent<UIButton>();
		vol.bg = Make("volumebg", volume);
		vol.bg.AddComponent<UISprite>().spriteName = "v";
		vol.bgm_main = menu;
		vol.se1 = click;
		vol.se_dead = dead;
		vol.se_box = boxse;
		vol.se_home = run;
		vol.se_gold = gold;
		player.infoUi = Make("infoUi");
		About about = Make("about", player.infoUi).AddComponent<About>();
		about.aboutui = Make("aboutui", player.infoUi, active: false);
		about.about = Make("aboutpanel", about.aboutui);
		about.mainui = mainui;
		about.ClickSound = click;

		// The shop: three boxes, their reveals in two panels, and the back button.
		GameObject shopui = Make("shopui", null, active: false);
		GameObject normalReveal = Make("normalreveal", shopui), rareReveal = Make("rarereveal", shopui);
		GameObject shophome = Make("shophome", shopui);
		shop.shopui = shopui;
		shop.home = shophome;
		shop.mainui = mainui;
		shop.ClickSound = click;
		for (int k = 1; k <= 3; k++)
		{
			// k 1, 2 and 3 give s, m and l.
			string size = "sml"[k - 1].ToString();
			GameObject boxgo = Make("box-" + size, shopui, "Box-" + size);
			Box box = boxgo.AddComponent<Box>();
			box.label = Make("label-" + size, boxgo);
			box.asums = Make("sum-" + size, boxgo, active: false);
			box.icem = icem;
			box.se = boxse;
			for (int i = 1; i <= 30; i++)
			{
				string p = i <= 20 ? "p" + i : "p_r" + (i - 20);
				// The thirty reveals are made once, by the first box, and every box then gets the
				// same objects: p1 to p20 in the normal panel and p_r1 to p_r10 in the rare one.
				Set(box, p, Find(p) ?? Make(p, i <= 20 ? normalReveal : rareReveal, active: false));
			}
			// Shop's field for the large box is BoxLarge, while the others are boxs and boxm.
			Set(shop, size == "l" ? "BoxLarge" : "box" + size, boxgo);
			Set(shop, "label" + k, box.label);
			Set(shop, "asum" + size, box.asums);
		}
		Clickarrow back = Make("back", shopui).AddComponent<Clickarrow>();
		back.box = normalReveal;
		back.box2 = rareReveal;
		back.home = shophome;
		back.shopui = shopui;
		back.mainui = mainui;

		// The arrows screen: skin buttons 0..20 and 21..30 in two panels.
		arrow.arrowui = Make("arrowui", null, active: false);
		arrow.normol = Make("normal", arrow.arrowui);
		arrow.rare = Make("rare", arrow.arrowui);
		arrow.home = Make("arrowhome", arrow.arrowui);
		arrow.mainui = mainui;
		arrow.ClickSound = click;
		for (int i = 0; i <= 30; i++)
		{
			GameObject skin = Make("skin" + i, i <= 20 ? arrow.normol : arrow.rare, i == 30 ? "Best" : "Untagged");
			skin.AddComponent<UIButton>();
			Change change = skin.AddComponent<Change>();
			change.id = i;
			change.player = runner;
			change.guiji = guiji;
			// Ids 0 to 20 give player0 to player20, 21 to 29 give player_r1 to player_r9, and 30
			// gives player_r10a.
			change.arrow = new Sprite { name = i <= 20 ? "player" + i : i < 30 ? "player_r" + (i - 20) : "player_r10a" };
			change.gj = new Material { name = "trail" + i };
		}

		// The run's UI and the death panel.
		player.scorelabel = Label("score", null, false);
		player.goldlabel = Label("gold", null, true);
		GameObject goldicon = Make("goldicon", null, "Goldnum");
		goldicon.AddComponent<UISprite>();
		goldicon.AddComponent<Colorchange>();
		player.pauseui = Make("pause", null, active: false);
		player.twoscore = Make("twoscore", null, active: false);
		player.bestlabel = Label("best", player.twoscore, true);
		player.playerlabel = Label("last", player.twoscore, true);
		player.newrecord = Make("newrecord", player.twoscore, "newrecord", active: false);
		player.newrecord.AddComponent<UISprite>().spriteName = "newrecord";
		player.newrecord.AddComponent<Colorchange>();
		player.twoui = Make("twoui", null, active: false);
		// These start at y 500 and -500; the death screen moves them to 150 and -150, and a
		// restart puts them back.
		player.again = Make("again", player.twoui, "Untagged", -300, 500);
		player.home_again = Make("home", player.twoui, "Untagged", -300, -500);
		Again again = player.again.AddComponent<Again>();
		again.twoui = player.twoui;
		again.again = player.again;
		again.home = player.home_again;
		again.ClickSound = click;
		// The scene's first frame, before any input, as Unity runs it on loading.
		Host.Frame();
	}

	/// <summary>
	/// This gives the first object with that name, or null when there is none.
	/// </summary>
	public static GameObject Find(string name) => Host.objects.Find(o => o.name == name);

	static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", float x = 0, float y = 0, bool active = true)
	{
		GameObject go = new GameObject(name) { tag = tag, activeSelf = active };
		go.transform.parent = parent?.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>A trigger box of w by h; all but Creat triggers are sprites too.</summary>
	static GameObject Piece(string name, GameObject parent, string tag, float x, float y, float w, float h)
	{
		GameObject go = tag == "Creat" ? Make(name, parent, tag, x, y) : Sprite(name, parent, tag, x, y);
		go.AddComponent<Collider2D>().size = new Vector2(w, h);
		return go;
	}

	/// <summary>A sprite that takes its colour from the palette.</summary>
	static GameObject Sprite(string name, GameObject parent, string tag, float x, float y)
	{
		GameObject go = Make(name, parent, tag, x, y);
		go.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
		go.AddComponent<Colorchange>();
		return go;
	}

	static AudioSource Sound(string name) => Make(name).AddComponent<AudioSource>();

	static UILabel Label(string name, GameObject parent, bool active) => Make(name, parent, active: active).AddComponent<UILabel>();

	/// <summary>
	/// Type.GetField sees only public fields, so a misspelt name gives null and SetValue then
	/// throws NullReferenceException.
	/// </summary>
	static void Set(object target, string field, object value) => target.GetType().GetField(field).SetValue(target, value);

	/// <summary>One typed command; the answer ends with the status line.</summary>
	public static string Do(string line)
	{
		// The line splits into at most two parts, so a name with spaces such as "main camera"
		// stays whole; the rest can keep leading spaces, hence the Trim below.
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		string answer = "";
		switch (words.Length == 0 ? "" : words[0])
		{
			case "click":
				GameObject target = Find(arg);
				// A missing or hidden object gets no message, and no frame runs.
				if (target == null || !target.activeInHierarchy) return arg + " isn't on screen\n" + Status();
				target.SendMessage("OnClick");
				Host.Frame();
				break;
			case "hold":
			case "release":
				// Each of these also runs one frame, so the turn shows at once.
				Input.SetButton("Fire1", words[0] == "hold");
				Host.Frame();
				break;
			case "wait":
				// A missing or non-numeric count runs one frame.
				Host.Run(int.TryParse(arg, out int n) ? n : 1);
				break;
			case "show":
				answer = Find(arg) is GameObject go ? Show(go) : "no object " + arg;
				break;
			case "tag":
				answer = string.Join("\n", Host.objects.Where(o => o.tag == arg).Select(o => $"{o.name} at {o.transform.position}"));
				break;
			default:
				answer = "commands: click NAME, hold, release, wait N, show NAME, tag TAG";
				break;
		}
		return (answer == "" ? "" : answer + "\n") + Status();
	}

	static string Show(GameObject go)
	{
		string s = $"{go.name} [{go.tag}] active {go.activeSelf}, on screen {go.activeInHierarchy}, at {go.transform.position}, turn {Turn(go)}";
		if (go.GetComponent<UILabel>() is UILabel label) s += $", label \"{label.text}\"";
		if (go.GetComponent<UISprite>() is UISprite sprite) s += $", sprite {sprite.spriteName} {sprite.color}";
		if (go.GetComponent<SpriteRenderer>() is SpriteRenderer sr) s += $", sprite {sr.sprite?.name} {sr.color}";
		if (go.GetComponent<UIButton>() is UIButton b) s += $", button {b.normalSprite}/{b.hoverSprite}/{b.pressedSprite}/{b.disabledSprite}";
		if (go.GetComponent<AudioSource>() is AudioSource a) s += $", volume {a.volume}, playing {a.isPlaying}";
		if (go.GetComponent<TrailRenderer>() is TrailRenderer tr) s += $", trail {(tr.enabled ? "on" : "off")} {tr.material?.name}";
		if (go.GetComponent<Camera>() is Camera c) s += $", camera rect {c.rect} size {c.orthographicSize}";
		return s;
	}

	static float Turn(GameObject go)
	{
		float z = go.transform.localRotation.eulerAngles.z;
		// This folds the stored 0..360 into -180..180, so 315 shows as -45.
		return z > 180 ? z - 360 : z;
	}

	public static string Status()
	{
		GameObject runner = Find("player");
		// This throws if a label is missing, so Status needs a built scene.
		string text(string name) => Find(name).GetComponent<UILabel>().text;
		return $"frame {Host.frame} game {Game.game} player {runner.transform.position} turn {Turn(runner)} | {text("score")} | {text("gold")} | {text("best")} | {text("last")} | open: "
			+ string.Join(" ", screens.Where(n => Find(n).activeInHierarchy));
	}
}
