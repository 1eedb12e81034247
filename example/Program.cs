// Plays Unity's part for the game's scripts: builds each scene's objects in code, in build order, then
// runs one frame for each line typed and prints what the screen shows that changed.
using System;
using System.Collections.Generic;
using System.Linq;
using MadLevelManager;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Registered after main and levelselect, so level1 is build index 2 and level2 is index 3; the
	/// tests open levels by these numbers.
	/// </summary>
	static readonly string[] levels = { "level1", "level2" };
	/// <summary>
	/// The lines printed by the last Show, kept so that the next Show prints only what changed.
	/// </summary>
	static List<string> screen = new List<string>();

	/// <summary>
	/// Registers the scenes in build order before Main, Open or Step runs: main is 0 and
	/// levelselect is 1.
	/// </summary>
	static Program()
	{
		Host.scenes.Add(("main", MainMenu));
		Host.scenes.Add(("levelselect", LevelSelect));
		foreach (string level in levels) Host.scenes.Add((level, Level));
	}

	public static void Main()
	{
		// Builds the main menu and runs its Start calls, then prints the first full screen.
		Open(0);
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) Step(line.Trim());
	}

	public static void Open(int level)
	{
		Host.Load(level);
		Show();
	}

	// One frame: a key held, a button tapped, the pedal pressed or let go, the car moved into or out
	// of a trigger or crashed into an object, a level picked on the level select, or nothing.
	public static void Step(string line)
	{
		// The second word names a tag, as in "enter park1" or "hit engel", and picks the object
		// that the car meets.
		string[] words = line.Split(' ');
		GameObject car = GameObject.FindGameObjectWithTag("araba");
		GameObject other = words.Length > 1 ? GameObject.FindGameObjectWithTag(words[1]) : null;
		// IsDefined rejects a number that TryParse accepts but that no KeyCode has, such as "7".
		bool isKey = Enum.TryParse(line, out KeyCode key) && Enum.IsDefined(key);
		// "press" and "release" send OnPress with true or false to every active object. Any other
		// single word that is not a key is sent as a message name, so a button such as "StartGame"
		// runs that method on whichever scripts define it.
		if (words[0] == "press" || words[0] == "release") Send("OnPress", words[0] == "press");
		else if (words.Length == 1 && !isKey) Send(line, null);
		else if (car != null && other != null)
		{
			// Only the car's own components get the trigger and collision messages, carrying the
			// other object's collider.
			if (words[0] == "enter") car.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
			if (words[0] == "exit") car.SendMessage("OnTriggerExit", other.GetComponent<Collider>());
			if (words[0] == "hit") car.SendMessage("OnCollisionEnter", new Collision(other));
		}
		// LoadLevel only marks the scene as pending, and Frame loads it after the frame's scripts
		// have run.
		if (Application.loadedLevelName == "levelselect" && levels.Contains(line)) Application.LoadLevel(line);
		// A key is held for this frame only, so the next line's frame sees it released and
		// GetKeyUp fires there.
		Host.Frame(isKey ? new[] { key } : new KeyCode[0]);
		Show();
	}

	static void Send(string message, object value)
	{
		// Snapshot first, because a handler may add or destroy objects while the messages go out.
		foreach (GameObject o in Host.Active().ToList()) o.SendMessage(message, value);
	}

	static void Show()
	{
		// The first line names the scene. Show compares it with the previous screen to decide
		// between a full print and a diff.
		List<string> now = new List<string> { "scene " + Application.loadedLevelName };
		foreach (GameObject o in Host.Active())
		{
			if (o.GetComponent<Text>() != null) now.Add(o.name + ": " + o.GetComponent<Text>().text);
			if (o.GetComponent<garage>() != null) now.Add("body colour " + o.GetComponent<garage>().body.color);
		}
		// Within the same scene, only new lines print. For example, "Blue" on the main menu prints
		// just "body colour RGBA(0.000, 0.000, 1.000, 1.000)". Except also drops repeated lines.
		foreach (string s in now[0] == screen.FirstOrDefault() ? now.Except(screen) : now) Console.WriteLine(s);
		screen = now;
	}

	/// <summary>
	/// The parent is set before the position, so the position given is a world position.
	/// </summary>
	static GameObject Make(string name, Vector3 position = default, Transform parent = null, string tag = "Untagged")
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.parent = parent;
		o.transform.position = position;
		return o;
	}

	static Text Label(string name, string text, Transform parent)
	{
		Text t = Make(name, default, parent).AddComponent<Text>();
		t.text = text;
		return t;
	}

	static void MainMenu()
	{
		GameObject canvas = Make("Canvas");
		canvas.AddComponent<mainmenu>();
		canvas.AddComponent<banner>();
		LanguageManager language = canvas.AddComponent<LanguageManager>();
		language.titleText = Label("title", "Car Parking", canvas.transform);
		language.playText = Label("play", "Play", canvas.transform);
		language.rateText = Label("rate", "Rate", canvas.transform);
		language.quitText = Label("quit", "Quit", canvas.transform);
		Make("gameexit").AddComponent<gameexit>();
		GameObject showroom = Make("showroom car");
		// A new Material starts white in the stub, so the body colour shows a change as soon as a
		// garage button is used.
		showroom.AddComponent<garage>().body = new Material();
		showroom.AddComponent<rotate>();
		showroom.AddComponent<colormanager>();
	}

	// Mad Level Manager's screen: each level with its completion and stars.
	static void LevelSelect()
	{
		GameObject canvas = Make("Canvas");
		canvas.AddComponent<mainmenu>();
		foreach (string level in levels)
		{
			// Counts which of star_1 to star_3 are saved as true. A level with all three set and
			// marked completed reads "completed, 3 stars".
			int stars = Enumerable.Range(1, 3).Count(i => MadLevelProfile.GetLevelBoolean(level, "star_" + i));
			Label(level, (MadLevelProfile.IsCompleted(level) ? "completed, " : "") + stars + " stars", canvas.transform);
		}
	}

	static void Level()
	{
		// The spot's four trigger children sit at (-1,0,-2), (1,0,-2), (-1,0,2) and (1,0,2). For i
		// = 3, x is 3 % 2 * 2 - 1 = 1 and z is 3 / 2 * 4 - 2 = 2.
		GameObject spot = Make("parkspot", default, null, "parkspot");
		for (int i = 0; i < 4; i++)
			Make("park" + (i + 1), new Vector3(i % 2 * 2 - 1, 0, i / 2 * 4 - 2), spot.transform, "park" + (i + 1)).AddComponent<Collider>();
		// Takes the spot out of the scene. Only copies made by Instantiate appear in play, while
		// gamemanager keeps this one as the original.
		Host.Prefab(spot);
		// The two Respawn points are the places where the car and the spot can be put.
		Make("spawn A", new Vector3(0, 0, 0), null, "Respawn");
		Make("spawn B", new Vector3(12, 0, 8), null, "Respawn");
		// Tagged "engel"; the tests show that hitting this object ends the game.
		Make("wall", new Vector3(6, 0, -6), null, "engel").AddComponent<Collider>();
		GameObject car = Make("car", default, null, "araba");
		car.AddComponent<Collider>();
		car.AddComponent<gamemanager>().parkspot = spot;
		// The arrow starts disabled.
		Make("arrow", new Vector3(0, 2, 1), car.transform).AddComponent<arrow>().enabled = false;
		GameObject camera = Make("camera", new Vector3(0, 1, -1.5f), car.transform);
		camera.AddComponent<ChildFixedCam>();
		camera.AddComponent<EnterExitCamera>();
		Make("reset").AddComponent<Reset_Scene>();
		GameObject canvas = Make("Canvas");
		Make("finish", default, canvas.transform);
		Make("pedal", default, canvas.transform).AddComponent<NGUIController>();
		// Tagged "gameover"; the tests find it absent once the level has started.
		GameObject menu = Make("game over", default, canvas.transform, "gameover");
		menu.AddComponent<ingamemenu>();
		InGameLang language = menu.AddComponent<InGameLang>();
		language.levelText = Label("level", "Level", menu.transform);
		language.continueText = Label("continue", "Continue", menu.transform);
		language.mainText = Label("main", "Main", menu.transform);
		language.mainText2 = Label("main 2", "Main", menu.transform);
		language.replayText = Label("replay", "Replay", menu.transform);
		language.selectLevelText = Label("select level", "Select Level", menu.transform);
		language.selectLevelText2 = Label("select level 2", "Select Level", menu.transform);
	}
}
