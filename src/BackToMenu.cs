/*
 * Loads the scene named MainMenu when this object's collider is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class BackToMenu : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.LoadLevel("MainMenu");
	}
}
