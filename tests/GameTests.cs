using UnityEngine;
using Xunit;
using static Player;

public class GameTests
{
	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		Scenes.Build();
	}

	static string Scene => Engine.scenes[Application.loadedLevel].name;

	static int Saved => PlayerPrefs.GetInt("LevelsUnlcoked");

	[Fact]
	public void MenusLoadTheirScenesAndKeepOneMusic()
	{
		Load(0);
		Tap("Play");
		Assert.Equal("LevelSelect", Scene);
		Tap("Back");
		Assert.Equal("MainMenu", Scene);
		Load(2);
		Finish(0, 2);
		Tap("menu");
		Assert.Equal("LevelSelect", Scene);
		Tap("Back");
		Assert.Single(GameObject.FindGameObjectsWithTag("Music"));
	}

	[Fact]
	public void LevelSelectShowsAndOpensOnlyUnlockedLevels()
	{
		Load(1);
		// With no saved key, opening the select scene is expected to leave the stored count at 2,
		// with only Level1's button given the shared unlocked sprite.
		Assert.Equal(2, Saved);
		Assert.Same(Scenes.unlocked, GameObject.Find("Level1 button").GetComponent<SpriteRenderer>().sprite);
		Assert.NotSame(Scenes.unlocked, GameObject.Find("Level2 button").GetComponent<SpriteRenderer>().sprite);
		Tap("Level2 button");
		Assert.Equal("LevelSelect", Scene);
		Tap("Level1 button");
		Assert.Equal(2, Application.loadedLevel);
		PlayerPrefs.SetInt("LevelsUnlcoked", 3);
		Load(0);
		Assert.Equal(3, Globals.levelsunlocked);
	}

	[Fact]
	public void LevelStartsAndPansWithOneSpeedUp()
	{
		Globals.score = 9;
		Globals.panspeed = 4;
		Globals.panover = 1;
		Globals.LevelCompleted = 1;
		Load(2);
		Assert.Equal((0, 1, 0, 0), (Globals.score, Globals.panspeed, Globals.panover, Globals.LevelCompleted));
		Tap("SpeedUp");
		Assert.Equal(1, Globals.panspeed);
		Run(2);
		Tap("SpeedUp");
		Assert.Equal(4, Globals.panspeed);
		Assert.Null(GameObject.Find("SpeedUp"));
		Run(30);
		Assert.Equal((1, 1), (Globals.panover, Globals.panspeed));
		Assert.Equal(new Vector3(10, 0, 0), GameObject.Find("Pan").transform.position);
	}

	[Fact]
	public void PassShowsStarsAndRaisesTheUnlockCount()
	{
		Load(1);
		Tap("Level1 button");
		Finish(25, 1);
		Assert.Equal("pass", GameObject.Find("LevelManager").GetComponent<AudioSource>().clip.name);
		// A score of 25 against Level1's thresholds of 10, 20 and 30 is expected to show C1 and C2
		// and to keep C3 hidden.
		foreach (var shown in new[] { "PassText", "Paper", "GC1", "GC2", "GC3", "C1", "C2", "next", "menu", "replay" })
		{
			Assert.NotNull(GameObject.Find(shown));
		}
		Assert.Null(GameObject.Find("C3"));
		Assert.Equal("Score: 25", GameObject.Find("EndScore").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal(3, Saved);
		Tap("next");
		Assert.Equal(3, Application.loadedLevel);
		Finish(50, 1);
		Assert.Equal(4, Saved);
		Load(1);
		Tap("Level1 button");
		Finish(25, 1);
		// Passing Level1 again leaves the count at the 4 that passing Level2 set.
		Assert.Equal(4, Saved);
	}

	[Fact]
	public void FailShowsReplayAndReplayResetsTheLevel()
	{
		Load(1);
		Tap("Level1 button");
		Finish(5, 2);
		Assert.Equal("fail", GameObject.Find("LevelManager").GetComponent<AudioSource>().clip.name);
		Assert.NotNull(GameObject.Find("FailText"));
		Assert.NotNull(GameObject.Find("menu"));
		Assert.Null(GameObject.Find("next"));
		Assert.Equal(2, Saved);
		// Sent directly rather than through Tap, so the Globals can be checked before Run lets the
		// queued reload happen.
		GameObject.Find("replay").SendMessage("OnMouseDown");
		Assert.Equal((0, 0, 0, 0), (Globals.score, Globals.LevelCompleted, Globals.OneStar, Globals.ThreeStar));
		Run(2);
		Assert.Equal((2, 10, 30), (Application.loadedLevel, Globals.OneStar, Globals.ThreeStar));
		Assert.Null(GameObject.Find("FailText"));
	}
}
