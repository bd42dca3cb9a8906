using System;

/// <summary>
/// State that the scripts share across scene loads.
/// </summary>
[Serializable]
public class Globals
{
	public static int score;
	public static int levelopen;
	public static int panspeed = 1;
	public static int panover;
	public static int LevelCompleted;
	public static int OneStar;
	public static int TwoStar;
	public static int ThreeStar;
	public static int levelsunlocked;
}
