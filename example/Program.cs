// Starts the game on the engine stand-in and plays it through as a person would, printing what each step shows.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

Scenes.Build();
Player.Load(0);
Show("start");
Tap("Play");
Tap("Level2 button");
Tap("Level1 button");
Tap("SpeedUp");
Player.Run(4);
Tap("SpeedUp");
while (Globals.panover == 0)
{
	Player.Run(1);
}
Show("pan over");
Finish(25, 1);
Tap("next");
Finish(5, 2);
Tap("replay");
Finish(50, 1);
Tap("menu");
Tap("Back");

void Tap(string name)
{
	Player.Tap(name);
	Show("tap " + name);
}

void Finish(int score, int completed)
{
	Player.Finish(score, completed);
	Show((completed == 1 ? "pass" : "fail") + " with score " + score);
}

void Show(string step)
{
	// Lists only objects that Find still returns as that very object. Destroyed and inactive ones
	// drop out, as does any object whose name an earlier active object already uses.
	Console.WriteLine(step + " -> " + Engine.scenes[Application.loadedLevel].name + ": "
		+ string.Join(", ", Scenes.made.Where(o => GameObject.Find(o.name) == o).Select(Describe)));
	Console.WriteLine("   panspeed " + Globals.panspeed + ", levelopen " + Globals.levelopen + ", panover " + Globals.panover
		+ ", saved LevelsUnlcoked " + PlayerPrefs.GetInt("LevelsUnlcoked") + ", music objects " + GameObject.FindGameObjectsWithTag("Music").Length);
}

string Describe(GameObject obj)
{
	var sprite = obj.GetComponent<SpriteRenderer>();
	var text = obj.GetComponent<Text>();
	var sound = obj.GetComponent<AudioSource>();
	return obj.name + (sprite != null ? " [" + sprite.sprite.name + "]" : "") + (text != null ? " \"" + text.text + "\"" : "")
		+ (sound != null && sound.isPlaying ? " (playing " + sound.clip.name + ")" : "");
}

public static class Player
{
	public static void Run(int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			Engine.Frame(0.1f);
		}
	}

	public static void Load(int scene)
	{
		Application.LoadLevel(scene);
		// Two frames are needed because the load is only queued. The first frame ends by
		// destroying non-persistent objects and building the scene, and the second sends Awake and
		// Start to the new behaviours.
		Run(2);
	}

	public static void Tap(string name)
	{
		// Find skips inactive objects, so tapping a name that is hidden or gone gives null here
		// and throws.
		GameObject.Find(name).SendMessage("OnMouseDown");
		Run(2);
	}

	// Plays the part of the pieces that score and end a level, which report through Globals.
	public static void Finish(int score, int completed)
	{
		Globals.score = score;
		Globals.LevelCompleted = completed;
		// Thirty frames of 0.1 seconds give the level three seconds to react.
		Run(30);
	}
}
