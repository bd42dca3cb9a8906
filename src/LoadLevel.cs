/*
 * Level button that loads scene scenenumber once enough levels are unlocked.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadLevel : MonoBehaviour
{
	public int scenenumber;

	public virtual void Start()
	{
		// GetInt returns 0 for a missing key, so a first run starts with 2.
		if (PlayerPrefs.GetInt("LevelsUnlcoked") == 0)
		{
			PlayerPrefs.SetInt("LevelsUnlcoked", 2);
		}
		Globals.levelsunlocked = PlayerPrefs.GetInt("LevelsUnlcoked");
	}

	public virtual void OnMouseDown()
	{
		// With 2 unlocked, scenes 1 and 2 load.
		if (Globals.levelsunlocked > scenenumber - 1)
		{
			Application.LoadLevel(scenenumber);
		}
	}
}
