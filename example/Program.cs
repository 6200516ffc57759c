// The host example: does the Unity player's part. It builds each level's objects (shared/LEVELS.md), with
// blank placeholders named after the field they fill for textures, fonts, clips and sprites, drives the
// frames and reads typed commands: look, click NAME, key NAME, wait SECONDS, send OBJECT METHOD.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Image = UnityEngine.UI.Image;

public static class Host
{
	/// <summary>
	/// Z of the finish trigger. Cars start at z 43.5, so each has 343.5 units of track before its
	/// box can reach the finish.
	/// </summary>
	public const float FinishZ = -300;
	/// <summary>
	/// These are parallel arrays indexed by a car's kind: cars[i] and rivals[i] share wheels[i] and
	/// turns[i], so all four must keep six entries in the same order.
	/// </summary>
	static readonly string[] cars = { "Fiorria", "Lorgwinn", "Sewrool", "Nexion", "Bewner", "DeKram" };
	static readonly string[] rivals = { "FerrastiE", "LapelliniE", "TisubhiE", "BokaweE", "CahovellE", "SpedasE" };
	static readonly string[] wheels = { "Fer", "Lap", "Tis", "Bok", "Cah", "Sped" };
	// Turned so that the axis each car drives along (-y, +z, then -z) points down the track, towards -z.
	static readonly Vector3[] turns = { new Vector3(90, 0, 0), new Vector3(0, 180, 0), new Vector3(), new Vector3(), new Vector3(), new Vector3() };

	/// <summary>
	/// Player.quit is checked before each read, so after Application.Quit the loop ends without
	/// reading another line. The end of input also ends it.
	/// </summary>
	static void Main()
	{
		Start();
		string line;
		while (!Player.quit && (line = Console.ReadLine()) != null)
			Do(line);
	}

	/// <summary>
	/// AddLevel overwrites by number and Begin clears every object and coroutine, so calling Start
	/// again, as each test does, begins a fresh game at the menu.
	/// </summary>
	public static void Start()
	{
		Player.AddLevel(0, "menu", Menu);
		Player.AddLevel(1, "showroom", Showroom);
		Player.AddLevel(2, "map", Map);
		Player.AddLevel(3, "races", Races);
		Player.AddLevel(4, "race", Race);
		Player.AddLevel(5, "results", Results);
		Player.AddLevel(6, "intro", Intro);
		Player.Begin(0);
		// The player has shown the menu for a moment before the first command.
		Do("wait 0.1");
	}

	public static void Do(string line)
	{
		// Words are split on single spaces, so a NAME cannot hold a space. Click, key and send
		// fall through to the two frames below; look, wait and unknown commands return without
		// them.
		string[] word = line.Trim().Split(' ');
		switch (word[0])
		{
			case "look":
				Look();
				return;
			case "click":
				// GUI.drawn lists what the previous frame's OnGUI drew, so only a button drawn
				// there can be clicked. When none matches, FirstOrDefault gives the default tuple,
				// whose what is null.
				var button = GUI.drawn.FirstOrDefault(d => d.kind == "button" && d.what == word[1]);
				if (button.what == null)
				{
					Console.WriteLine("no button " + word[1]);
					return;
				}
				// The click goes to the rect's centre: a rect (100, 200, 50, 40) is clicked at
				// (125, 220), which the next frame's GUI.Button tests against its own rect.
				Player.Click(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
				break;
			case "key":
				Player.Press(word[1]);
				break;
			case "send":
				Player.Send(word[1], word[2]);
				break;
			case "wait":
				// Seconds become whole frames of Player.Step: wait 0.1 is 0.1 × 30 = 3 frames and
				// wait 0.3 is 9. The loop also stops once the player quits.
				for (int i = (int)Math.Round(float.Parse(word[1]) / Player.Step); i > 0 && !Player.quit; i--)
					Player.Frame();
				return;
			default:
				Console.WriteLine("commands: look, click NAME, key NAME, wait SECONDS, send OBJECT METHOD");
				return;
		}
		// One frame takes the click or key; one more draws what follows.
		Player.Frame();
		Player.Frame();
	}

	static void Look()
	{
		Console.WriteLine("level " + Application.loadedLevel + " " + Player.LevelName);
		foreach (GameObject o in Player.objects)
		{
			if (o.GetComponent<Camera>() is Camera camera && camera.enabled)
				Console.WriteLine("camera " + o.name);
			if (o.GetComponent<GUITexture>() is GUITexture texture)
				Console.WriteLine("guitexture " + o.name + " " + texture.pixelInset);
			if (o.GetComponent<Renderer>() is Renderer renderer)
				Console.WriteLine("renderer " + o.name + " " + renderer.material.mainTexture?.name);
			if (o.GetComponent<Image>() is Image image && image.enabled)
				Console.WriteLine("image " + o.name + " " + image.sprite?.name + " x=" + o.transform.position.x);
		}
		foreach (var d in GUI.drawn)
			Console.WriteLine(d.kind + " " + d.what + " " + d.rect);
	}

	static GameObject Make(string name, string tag = "Untagged", GameObject parent = null)
	{
		GameObject o = new GameObject(name) { tag = tag };
		if (parent != null)
			o.transform.parent = parent.transform;
		return o;
	}

	// The component, with a blank placeholder in each texture, font, clip and sprite field.
	static T Add<T>(GameObject o) where T : Component, new()
	{
		T component = o.AddComponent<T>();
		// Only public fields are filled. Each gets its own asset named after the field, so what
		// Look and GUI.drawn print names the field that supplied it.
		foreach (FieldInfo field in typeof(T).GetFields())
			if (new[] { typeof(Texture2D), typeof(Font), typeof(AudioClip), typeof(Sprite) }.Contains(field.FieldType))
			{
				UnityEngine.Object asset = field.FieldType == typeof(Texture2D) ? new Texture2D(1, 1) : (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				asset.name = field.Name;
				field.SetValue(component, asset);
			}
		return component;
	}

	static GameObject Cam(string name)
	{
		// The camera is tagged MainCamera so that Camera.main can find it. Camera.main returns the
		// first enabled one in creation order.
		GameObject o = Make(name, "MainCamera");
		Add<Camera>(o);
		return o;
	}

	static void Menu()
	{
		Cam("Main Camera");
		Add<Textures>(Make("Menu"));
		GameObject activity = Make("Activity");
		Add<activity>(activity);
		Add<AudioSource>(activity);
		GameObject music = Make("Music");
		Add<Music>(music);
		Add<AudioSource>(music);
		GameObject status = Make("status");
		Add<status>(status);
		Add<GUITexture>(status);
		Add<DontDestroy>(Make("EventSystem"));
		Add<Butoane>(Make("Buttons"));
		GameObject exit = Make("ExitCanvas");
		Add<ExitScript>(exit);
		foreach (string name in new[] { "ExitPanel", "ContinueExit", "MoreGamesExit", "QuitExit", "newGameExit" })
			Add<Image>(Make(name, parent: exit)).enabled = false;
		GameObject arrow = Make("Sageata");
		Add<sageata>(arrow);
		// The background and the picture hang under the arrow, so moving the arrow's transform
		// moves both by the same amount.
		GameObject panel = Make("SageataBackground", parent: arrow);
		Add<Image>(panel);
		Add<Image>(Make("SageataImage", parent: panel));
	}

	static void Showroom()
	{
		Cam("Main Camera");
		Make("light");
		Add<CameraBehaviour>(Make("Showroom"));
	}

	static void Map()
	{
		Cam("Main Camera");
		GameObject map = Make("map");
		Add<GUITexture>(map);
		Add<FullScreenTexture>(map);
	}

	static void Races()
	{
		Cam("Main Camera");
		Add<GUITexture>(Make("carbon"));
	}

	static void Race()
	{
		GameObject camera = Cam("Main Camera");
		GameObject finishCamera = Cam("FinishCamera");
		// A player car and a rival are built for every kind. Only the player cars are tagged me
		// and get a sound source; moving a rival 30 to the right moves its wheels with it.
		for (int i = 0; i < cars.Length; i++)
		{
			GameObject car = Car(cars[i], i, "", "3");
			car.tag = "me";
			Add<AudioSource>(car);
			Car(rivals[i], i, "2", "4").transform.position += new Vector3(30, 0, 0);
		}
		Add<CarController>(Make("Player"));
		Add<Gears>(Make("Gars")).camera1 = camera;
		Add<EnemyBehaviour>(Make("starter"));
		GameObject line = Make("finish");
		line.transform.position = new Vector3(27.5f, 0, FinishZ);
		Collider across = Add<Collider>(line);
		across.isTrigger = true;
		// The 70-wide box centred on x 27.5 spans -7.5 to 62.5. With the cars' 2-wide boxes, any
		// centre within 36 of 27.5 overlaps it, so every lane from x 0 to 55 crosses it.
		across.size = new Vector3(70, 20, 1);
		finish finish = Add<finish>(line);
		finish.camera1 = camera;
		finish.camera2 = finishCamera;
		foreach (string gauge in new[] { "isRpm", "isLRpm", "isRRpm", "isDShift" })
		{
			// Each gauge object is named by dropping "is" ("isRpm" gives "Rpm"). Its Textures
			// field of that name is set true by reflection, so these strings must match the field
			// names.
			GameObject o = Make(gauge.Substring(2));
			Add<GUITexture>(o);
			typeof(Textures).GetField(gauge).SetValue(Add<Textures>(o), true);
		}
	}

	// A car in its own lane on the start line, with its four wheels.
	static GameObject Car(string name, int kind, string front, string back)
	{
		GameObject car = Make(name);
		car.transform.position = new Vector3(kind * 5, 0, 43.5f);
		car.transform.eulerAngles = turns[kind];
		Add<Collider>(car).size = new Vector3(2, 2, 4);
		foreach (string wheel in new[] { "roataFata", "roataSpate" })
		{
			// Each wheel is an empty child named from its prefix, the kind's suffix and the given
			// ending. A player car of kind 0 gets roataFataFer, roataFataFer3, roataSpateFer and
			// roataSpateFer3.
			Make(wheel + wheels[kind] + front, parent: car);
			Make(wheel + wheels[kind] + back, parent: car);
		}
		return car;
	}

	static void Results()
	{
		Cam("Main Camera");
		Add<Renderer>(Make("rezultat"));
	}

	static void Intro()
	{
		GameObject[] cameras = { Cam("camera1"), Cam("camera2"), Cam("camera3") };
		Make("man");
		GameObject movie = Make("Movie");
		control control = Add<control>(movie);
		Add<AudioSource>(movie);
		control.camera1 = cameras[0];
		control.camera2 = cameras[1];
		control.camera3 = cameras[2];
		GameObject smoke = Make("Smoke");
		Add<DelayedParticles>(smoke);
		Add<ParticleSystem>(smoke);
	}
}
