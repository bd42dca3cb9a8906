/*
 * Loads the LevelSelect scene when this object's collider is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadSelect : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.LoadLevel("LevelSelect");
	}
}
