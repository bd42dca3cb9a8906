// The host's part: the game's scenes in build order, laid out in code as the editor would hold them,
// with blank placeholders for art and sound.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Shared instance, so tests can check by reference which buttons were switched to it.
	/// </summary>
	public static readonly Sprite unlocked = new Sprite { name = "unlocked" };
	/// <summary>
	/// Every object built through Make, in creation order. Destroyed ones stay listed, and
	/// Program's Show filters them out.
	/// </summary>
	public static readonly List<GameObject> made = new();

	public static void Build()
	{
		Engine.scenes.Clear();
		// The order of these adds sets the indices: MainMenu 0, LevelSelect 1, Level1 2, Level2 3.
		Engine.scenes.Add(("MainMenu", () =>
		{
			var music = Make("Music");
			music.tag = "Music";
			music.AddComponent<AudioSource>().clip = new AudioClip { name = "music" };
			music.GetComponent<AudioSource>().Play();
			music.AddComponent<MusicLooper>();
			Make("Prefs").AddComponent<GetPrefs>();
			Make("Play").AddComponent<LoadSelect>();
		}));
		Engine.scenes.Add(("LevelSelect", () =>
		{
			for (int level = 1; level <= 2; level++)
			{
				var button = Make("Level" + level + " button");
				button.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "locked" };
				// Adding one maps the level to its scene index, so Level1 opens 2 and Level2 opens
				// 3.
				button.AddComponent<LoadLevel>().scenenumber = level + 1;
				var locked = button.AddComponent<Locked>();
				locked.number = level;
				locked.spriteImage = unlocked;
			}
			Make("Back").AddComponent<BackToMenu>();
		}));
		Level("Level1", 10, 20, 30);
		Level("Level2", 15, 30, 45);
	}

	static void Level(string name, int one, int two, int three)
	{
		Engine.scenes.Add((name, () =>
		{
			var manager = Make("LevelManager");
			manager.AddComponent<AudioSource>();
			var levelManager = manager.AddComponent<LevelManager>();
			levelManager.clippers = new[] { new AudioClip { name = "pass" }, new AudioClip { name = "fail" } };
			foreach (var result in "ScoreMesh ScoreText PassText FailText Paper EndScore GC1 GC2 GC3 C1 C2 C3 next menu replay".Split(' '))
			{
				var obj = Make(result);
				// Only ScoreMesh and ScoreText begin with Score, so every other result object
				// starts hidden.
				obj.SetActive(result.StartsWith("Score"));
				// Each name must match a public LevelManager field exactly; an unknown name makes
				// GetField return null and SetValue throw.
				typeof(LevelManager).GetField(result).SetValue(levelManager, obj.transform);
			}
			levelManager.next.gameObject.AddComponent<NextLevel>();
			levelManager.menu.gameObject.AddComponent<Menu>();
			levelManager.replay.gameObject.AddComponent<Restart>();
			var stars = Make("Stars").AddComponent<StarScores>();
			stars.OneStarScore = one;
			stars.TwoStarScore = two;
			stars.ThreeStarScore = three;
			Make("Pan").AddComponent<Pan>().pointB = new Vector3(10, 0, 0);
			Make("SpeedUp").AddComponent<SpeedUpPan>();
			var texts = Make("Texts").AddComponent<TextManager>();
			// These Text components go on objects that the loop above placed in LevelManager's
			// fields, so they must come after it.
			texts.levelscore = levelManager.ScoreText.gameObject.AddComponent<Text>();
			texts.endscore = levelManager.EndScore.gameObject.AddComponent<Text>();
		}));
	}

	static GameObject Make(string name)
	{
		var obj = new GameObject(name);
		made.Add(obj);
		return obj;
	}
}
