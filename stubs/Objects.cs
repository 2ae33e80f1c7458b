// Plain stand-in for the Unity engine (the host program, not rebuilt): objects, components and the
// engine services that the game's scripts call. Host.cs runs them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Copies the object with its components and children into the running scene.</summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Host.Clone(original, null);
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			return copy;
		}

		/// <summary>Removes a GameObject with its children at the end of the frame in which t seconds have passed.</summary>
		public static void Destroy(Object obj, float t = 0f) => Host.Destroy((GameObject)obj, t);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool active { get => activeSelf; set => activeSelf = value; }
		public void SetActive(bool value) => activeSelf = value;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		/// <summary>Calls the method of that name, private ones too, on every script of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b) Host.Call(b, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Camera camera => GetComponent<Camera>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		internal Component Copy() => (Component)MemberwiseClone();
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform mParent;

		public Transform parent
		{
			get => mParent;
			set { mParent?.children.Remove(this); mParent = value; value?.children.Add(this); }
		}

		/// <summary>World position: the parent's position plus the local one (parents are never turned here).</summary>
		public Vector3 position
		{
			get => mParent == null ? localPosition : mParent.position + localPosition;
			set => localPosition = mParent == null ? value : value - mParent.position;
		}

		/// <summary>Moves along the object's own axes, turned by its angle about z.</summary>
		public void Translate(Vector3 v)
		{
			double a = localRotation.eulerAngles.z * Math.PI / 180.0;
			float cos = (float)Math.Cos(a), sin = (float)Math.Sin(a);
			position += new Vector3(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
		}

		public void Rotate(float x, float y, float z)
		{
			Vector3 e = localRotation.eulerAngles;
			localRotation = Quaternion.Euler(e.x + x, e.y + y, e.z + z);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TrailRenderer : Renderer
	{
		public Material material;
	}

	public class Sprite : Object { }

	public class Material : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public bool isPlaying;
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	/// <summary>A 2D trigger box of size around the object's position.</summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1f, 1f);
	}

	/// <summary>An orthographic camera.</summary>
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		public float orthographicSize = 5f;

		public static Camera main => Host.objects.Find(o => o.tag == "MainCamera" && o.activeInHierarchy)?.GetComponent<Camera>();

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			float w = rect.width * Screen.width, h = rect.height * Screen.height, unit = h / (2f * orthographicSize);
			Vector3 c = transform.position;
			return new Vector3(rect.x * Screen.width + w / 2f + (p.x - c.x) * unit, rect.y * Screen.height + h / 2f + (p.y - c.y) * unit, p.z - c.z);
		}
	}

	public class ExecuteInEditMode : Attribute { }

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime => Host.frameTime * timeScale;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>();
		public static bool GetButton(string buttonName) => held.Contains(buttonName);

		/// <summary>Host side: the start presses (down) or lets go of a button.</summary>
		public static void SetButton(string buttonName, bool down)
		{
			if (down) held.Add(buttonName); else held.Remove(buttonName);
		}
	}

	public static class Random
	{
		static System.Random rng = new System.Random();
		/// <summary>min to max - 1.</summary>
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
		public static void InitState(int seed) => rng = new System.Random(seed);
	}

	/// <summary>
	/// Kept in a plain JSON file, written on every change: by default per user, outside the checkout,
	/// or where the environment variable PLAYERPREFS_FILE points.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs;

		static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
			?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "arrowrunner", "playerprefs.json");

		static Dictionary<string, string> Prefs()
		{
			if (prefs == null)
				prefs = File.Exists(Path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path)) : new Dictionary<string, string>();
			return prefs;
		}

		static void Save()
		{
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path)));
			File.WriteAllText(Path, JsonSerializer.Serialize(prefs));
		}

		/// <summary>Host side: a new launch reads the file again.</summary>
		internal static void Reload() => prefs = null;

		public static bool HasKey(string key) => Prefs().ContainsKey(key);
		public static int GetInt(string key) => Prefs().TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0;
		public static void SetInt(string key, int value) => SetString(key, value.ToString());
		public static string GetString(string key) => Prefs().TryGetValue(key, out string v) ? v : "";
		public static void SetString(string key, string value) { Prefs()[key] = value; Save(); }
		public static void DeleteAll() { Prefs().Clear(); Save(); }
	}
}
