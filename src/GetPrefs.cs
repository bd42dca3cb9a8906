/*
 * Copies the saved unlocked-level count into Globals when the scene starts.
 */
using System;
using UnityEngine;

[Serializable]
public class GetPrefs : MonoBehaviour
{
	public virtual void Start()
	{
		Globals.levelsunlocked = PlayerPrefs.GetInt("LevelsUnlcoked");
	}
}
