/*
 * Plays the game through Program's console stepping and checks scene changes, texts, positions and
 * printed output. Each test builds a scene with Program.Open and plays frames with Play, which
 * hands each string to Program.Step. It reads results back through the UnityEngine stub's lookups
 * or from the captured console text. Host, MadLevelProfile and Console are static and shared, so
 * tests run one at a time. Each constructor points Console at a fresh writer and resets the UI
 * culture, while saved level progress and DontDestroyOnLoad objects carry over from test to test.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using MadLevelManager;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test opens a scene as the example builds it and plays frames with a player's input.
public class GameTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test reads only its own output.
	/// </summary>
	readonly StringWriter screen = new StringWriter();

	public GameTests()
	{
		Console.SetOut(screen);
		// Keeps the language scripts on their English texts unless a test sets another culture.
		CultureInfo.CurrentUICulture = new CultureInfo("en-US");
	}

	/// <summary>
	/// Counts the Action messages the car receives. Call finds the method by name even though it is
	/// private.
	/// </summary>
	class Receiver : MonoBehaviour
	{
		public int actions;
		void Action() => actions++;
	}

	/// <summary>
	/// Each string is one frame, as if typed into the example.
	/// </summary>
	static void Play(params string[] lines)
	{
		foreach (string line in lines) Program.Step(line);
	}

	/// <summary>
	/// Find matches the end of the hierarchy path, so "level" also finds Canvas/game over/level.
	/// </summary>
	static string Text(string path) => GameObject.Find(path).GetComponent<Text>().text;

	static GameObject Tagged(string tag) => GameObject.FindGameObjectWithTag(tag);

	/// <summary>
	/// Compares the transform's forward direction with the unit vector toward the target, to three
	/// decimals.
	/// </summary>
	static void AssertFaces(Transform from, Transform target)
	{
		Vector3 facing = from.TransformDirection(Vector3.forward), d = target.position - from.position;
		float length = MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		Assert.Equal(d.x / length, facing.x, 3);
		Assert.Equal(d.y / length, facing.y, 3);
		Assert.Equal(d.z / length, facing.z, 3);
	}

	[Fact]
	public void MainMenuButtonsOpenScenesRateAndQuit()
	{
		Program.Open(0);
		Play("RateGame", "QuitGame");
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.belrelia.sahinparketme", screen.ToString());
		// Host.quit is static, so it is cleared to keep later tests and frames running.
		Assert.True(Host.quit);
		Host.quit = false;
		Play("StartGame");
		Assert.Equal(1, Application.loadedLevel);
		Play("goBack");
		Assert.Equal("main", Application.loadedLevelName);
		Play("goGame");
		Assert.Equal("levelselect", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuFollowsSystemLanguage()
	{
		CultureInfo.CurrentUICulture = new CultureInfo("tr-TR");
		Program.Open(0);
		Assert.Equal(new[] { "Oyna", "Şahin Park Etme", "Destek Ol", "Kapat" }, new[] { "play", "title", "rate", "quit" }.Select(t => Text("Canvas/" + t)));
	}

	[Fact]
	public void InGameMenuFollowsSystemLanguage()
	{
		CultureInfo.CurrentUICulture = new CultureInfo("tr-TR");
		Program.Open(2);
		Play("hit engel");
		Assert.Equal("Seviye : level1", Text("level"));
		Assert.Equal(new[] { "Devam", "Ana Menü", "Ana Menü", "Tekrar Oyna", "Bölüm Seç", "Bölüm Seç" },
			new[] { "continue", "main", "main 2", "replay", "select level", "select level 2" }.Select(Text));
	}

	[Fact]
	public void UnlistedLanguageKeepsSceneTexts()
	{
		// Japanese falls back to Unknown because it is not among the SystemLanguage values, so the
		// texts built into the scene stay.
		CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
		Program.Open(0);
		Assert.Equal(new[] { "Play", "Car Parking", "Rate", "Quit" }, new[] { "play", "title", "rate", "quit" }.Select(t => Text("Canvas/" + t)));
		Program.Open(3);
		Play("hit engel");
		Assert.Equal(new[] { "Level : level2", "Continue", "Replay" }, new[] { "level", "continue", "replay" }.Select(Text));
	}

	[Fact]
	public void LevelStartPlacesCarAndSpotAndStartsAds()
	{
		Program.Open(2);
		// The spawn points are (0,0,0) and (12,0,8). The twenty reloads check that the car and the
		// spot never land on the same point.
		Vector3[] points = GameObject.FindGameObjectsWithTag("Respawn").Select(p => p.transform.position).ToArray();
		Assert.Null(GameObject.Find("Canvas/finish"));
		Assert.Null(Tagged("gameover"));
		Assert.Contains(Tagged("araba").transform.position, points);
		Assert.Contains(Assert.Single(GameObject.FindGameObjectsWithTag("parkspot")).transform.position, points);
		Assert.True(UnityEngine.Object.FindObjectOfType<arrow>().enabled);
		Assert.NotNull(GameObject.Find("ads").GetComponent<gecis>());
		for (int i = 0; i < 20; i++)
		{
			Program.Open(2);
			Assert.NotEqual(Tagged("araba").transform.position, Tagged("parkspot").transform.position);
		}
	}

	[Fact]
	public void ParkingNeedsAllFourTriggersAtOnce()
	{
		Program.Open(2);
		// After park2 is left, only three triggers hold the car, so nothing is saved until park2
		// is entered again.
		Play("enter park1", "enter park2", "enter park4", "exit park2", "enter park3");
		Assert.Equal("level1", Application.loadedLevelName);
		Assert.False(MadLevelProfile.IsCompleted("level1"));
		Play("enter park2");
		Assert.Equal("levelselect", Application.loadedLevelName);
		Assert.True(MadLevelProfile.IsCompleted("level1"));
		Assert.All(new[] { "star_1", "star_2", "star_3" }, star => Assert.True(MadLevelProfile.GetLevelBoolean("level1", star)));
	}

	[Fact]
	public void OnlyAnObstacleEndsTheGame()
	{
		Program.Open(2);
		gamemanager manager = UnityEngine.Object.FindObjectOfType<gamemanager>();
		Play("hit Respawn");
		Assert.True(manager.Araba.activeSelf);
		Assert.False(manager.gameOverMenu.activeSelf);
		Play("hit engel");
		Assert.False(manager.Araba.activeSelf);
		Assert.True(manager.gameOverMenu.activeSelf);
	}

	[Fact]
	public void EscapeGoesToMainFromLevelAndAnyScene()
	{
		gameexit exit;
		while ((exit = UnityEngine.Object.FindObjectOfType<gameexit>()) != null) exit.gameObject.SetActive(false);
		Program.Open(2);
		Play("Escape");
		Assert.Equal("main", Application.loadedLevelName);
		// The empty frame releases Escape, so the next Escape counts as a fresh key-down.
		Play("", "StartGame", "Escape");
		Assert.Equal("main", Application.loadedLevelName);
	}

	[Fact]
	public void ArrowFacesPlacedParkSpot()
	{
		Program.Open(2);
		// One frame lets the arrow's Update aim at the spot.
		Play("");
		AssertFaces(UnityEngine.Object.FindObjectOfType<arrow>().transform, Tagged("parkspot").transform);
	}

	[Fact]
	public void InGameMenuButtonsOpenScenes()
	{
		Program.Open(2);
		Play("hit engel", "ReplayGame");
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotNull(Tagged("araba"));
		Play("hit engel", "NextLevel");
		Assert.Equal(3, Application.loadedLevel);
		Play("hit engel", "SelectLevel");
		Assert.Equal("levelselect", Application.loadedLevelName);
		Program.Open(2);
		Play("hit engel", "mainMenu");
		Assert.Equal("main", Application.loadedLevelName);
	}

	[Fact]
	public void GarageButtonsColourTheBody()
	{
		Program.Open(0);
		Material body = UnityEngine.Object.FindObjectOfType<garage>().body;
		// Each button name is sent as a message exactly as spelled, including its case.
		var colours = new[] { ("Blue", Color.blue), ("Black", Color.black), ("cyan", Color.cyan), ("gray", Color.gray),
			("green", Color.green), ("red", Color.red), ("magenta", Color.magenta), ("yellow", Color.yellow) };
		foreach (var (button, colour) in colours)
		{
			Play(button);
			Assert.Equal(colour, body.color);
		}
	}

	[Fact]
	public void ShowroomTurnsFifteenDegreesASecond()
	{
		Program.Open(0);
		Transform car = UnityEngine.Object.FindObjectOfType<rotate>().transform;
		// At 0.02 seconds a frame, 50 frames make one second. A 15 degree turn is π/12, which
		// makes forward (sin π/12, 0, cos π/12).
		Play(Enumerable.Repeat("", (int)Math.Round(1 / Time.deltaTime)).ToArray());
		Vector3 facing = car.TransformDirection(Vector3.forward);
		Assert.Equal(MathF.Sin(MathF.PI / 12), facing.x, 3);
		Assert.Equal(MathF.Cos(MathF.PI / 12), facing.z, 3);
	}

	[Fact]
	public void PedalInputRisesAndFallsWithinZeroAndOne()
	{
		Program.Open(2);
		NGUIController pedal = UnityEngine.Object.FindObjectOfType<NGUIController>();
		Play("press");
		// One frame with the pedal pressed adds sensitivity times deltaTime. A hundred frames are
		// enough to reach the limit of 1.
		Assert.Equal(pedal.sensitivity * Time.deltaTime, pedal.input, 4);
		Play(Enumerable.Repeat("", 100).ToArray());
		Assert.Equal(1, pedal.input);
		Play("release");
		Assert.Equal(1 - pedal.sensitivity * Time.deltaTime, pedal.input, 4);
		Play(Enumerable.Repeat("", 100).ToArray());
		Assert.Equal(0, pedal.input);
	}

	[Fact]
	public void UsePromptOnlyForAColliderWithinReach()
	{
		Program.Open(2);
		EnterExitCamera camera = UnityEngine.Object.FindObjectOfType<EnterExitCamera>();
		Receiver receiver = Tagged("araba").AddComponent<Receiver>();
		// The camera sits at (0,1,-1.5) from the car, about 1.80 from its centre. Aimed at the
		// car, its ray meets the car's 0.5-radius sphere about 1.30 away, beyond a reach of 1 but
		// within 2.
		camera.maxRayDistance = 1;
		Play("E");
		Assert.Equal(0, receiver.actions);
		Assert.DoesNotContain("Press", screen.ToString());
		camera.maxRayDistance = 2;
		// The empty frame releases E, so the next E is a new press.
		Play("", "E");
		Assert.Equal(1, receiver.actions);
		Assert.Contains("Press ''E'' key to Use", screen.ToString());
	}

	[Fact]
	public void ReleasingROnceReloadsTheSceneOnce()
	{
		Program.Open(2);
		GameObject car = Tagged("araba");
		// R held over two frames is not yet released, so nothing reloads until the empty frame
		// lets it go.
		Play("R", "R");
		Assert.Same(car, Tagged("araba"));
		Play("");
		GameObject reloaded = Tagged("araba");
		Assert.NotSame(car, reloaded);
		Play("");
		Assert.Same(reloaded, Tagged("araba"));
	}

	[Fact]
	public void ChaseCameraFacesPlacedCar()
	{
		Program.Open(2);
		Play("");
		AssertFaces(UnityEngine.Object.FindObjectOfType<ChildFixedCam>().transform, Tagged("araba").transform);
	}

	[Fact]
	public void BannerShowsAtTopOfMainMenu()
	{
		Program.Open(0);
		Assert.Contains("ad: banner smart banner at Top for YOUR_AD_UNIT_ID", screen.ToString());
		Program.Open(1);
		// The text just before the levelselect heading must be the banner's destruction, which
		// happens during the scene change.
		Assert.EndsWith("ad: banner destroyed", screen.ToString().Split("scene levelselect")[0].Trim());
	}

	[Fact]
	public void InterstitialShowsOnceLoaded()
	{
		Program.Open(2);
		Play("", "", "");
		// Over three frames the interstitial prints exactly once.
		Assert.Single(screen.ToString().Split('\n'), line => line == "ad: interstitial for YOUR_AD_UNIT_ID");
	}
}
