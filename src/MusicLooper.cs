/*
 * Keeps music playing across scene loads, destroying this object when more than one object tagged
 * Music exists.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicLooper : MonoBehaviour
{
	public virtual void Awake()
	{
		if (GameObject.FindGameObjectsWithTag("Music").Length > 1)
		{
			Destroy(gameObject);
		}
		DontDestroyOnLoad(transform.gameObject);
	}
}
