/*
 * Reads the saved unlocked count and switches this icon to spriteImage when that count exceeds
 * number.
 */
using System;
using UnityEngine;

[Serializable]
public class Locked : MonoBehaviour
{
	public int number;
	public Sprite spriteImage;

	public virtual void Start()
	{
		Globals.levelsunlocked = PlayerPrefs.GetInt("LevelsUnlcoked");
		if (Globals.levelsunlocked > number)
		{
			GetComponent<SpriteRenderer>().sprite = spriteImage;
		}
	}
}
