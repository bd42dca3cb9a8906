// A plain stand-in for the Unity engine, which can't be had here: only the members that the scripts and their
// host call. It runs messages, coroutines and scene loads frame by frame, and draws or plays nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// The stand-in's own host surface: the build's scene list and one frame of the loop.
	/// </summary>
	public static class Engine
	{
		public static List<(string name, Action load)> scenes = new();
		internal static List<GameObject> objects = new();
		internal static List<MonoBehaviour> born = new();
		internal static List<Coroutine> coroutines = new();
		internal static int pending = -1;

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds;
			var running = coroutines.ToList();
			var fresh = born.ToList();
			born.Clear();
			// Awake and Start both arrive here, on the frame after the component was added, unlike
			// Unity, which calls Awake as soon as it is added to an active object.
			foreach (var message in new[] { "Awake", "Start" })
			{
				foreach (var behaviour in fresh.Where(b => !b.gameObject.destroyed))
				{
					behaviour.Send(message);
				}
			}
			foreach (var obj in objects.Where(o => o.activeSelf).ToList())
			{
				obj.SendMessage("Update");
			}
			foreach (var coroutine in running.Where(c => !c.owner.gameObject.destroyed))
			{
				coroutine.Step();
			}
			coroutines.RemoveAll(c => c.done || c.owner.gameObject.destroyed);
			if (pending >= 0)
			{
				objects.Where(o => !o.persistent).ToList().ForEach(MonoBehaviour.Destroy);
				Application.loadedLevel = pending;
				pending = -1;
				scenes[Application.loadedLevel].load();
			}
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index)
		{
			Engine.pending = index;
		}

		public static void LoadLevel(string name)
		{
			LoadLevel(Engine.scenes.FindIndex(s => s.name == name));
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new();

		public static int GetInt(string key)
		{
			return values.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal bool done;
		float wait;

		internal void Step()
		{
			wait -= Time.deltaTime;
			if (wait > 0 || routine.Current is Coroutine inner && !inner.done)
			{
				return;
			}
			done = !routine.MoveNext();
			wait = (routine.Current as WaitForSeconds)?.seconds ?? 0;
		}
	}

	public class GameObject
	{
		public string name;
		public string tag;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		internal bool persistent;
		internal bool destroyed;
		readonly List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				Engine.born.Add(behaviour);
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string message)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
			{
				behaviour.Send(message);
			}
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		/// <summary>
		/// An unused tag gives an empty array here, unlike Unity, which throws for a tag not
		/// defined in the project.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Coroutine { routine = routine, owner = this };
			coroutine.Step();
			Engine.coroutines.Add(coroutine);
			return coroutine;
		}

		/// <summary>
		/// The object goes at once, unlike Unity, which destroys it at the end of the current
		/// frame.
		/// </summary>
		public static void Destroy(GameObject obj)
		{
			obj.destroyed = true;
			Engine.objects.Remove(obj);
		}

		public static void DontDestroyOnLoad(GameObject obj)
		{
			obj.persistent = true;
		}

		internal void Send(string message)
		{
			// Only public parameterless methods are found here, unlike Unity, which also calls
			// private message methods.
			if (GetType().GetMethod(message, Type.EmptyTypes)?.Invoke(this, null) is IEnumerator routine)
			{
				StartCoroutine(routine);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Camera : Component
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class AudioClip
	{
		public string name;
	}

	public class Sprite
	{
		public string name;
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
