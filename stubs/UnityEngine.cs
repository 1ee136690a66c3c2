// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: only the members that the
// game's scripts call, plus Engine, the part of Unity's player that a host drives (scene, clock).
// Nothing is drawn or animated; the scene, resources, saved data and coroutines work as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>Stand-in only: the loaded scene and the frame clock, which only the host advances.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static float time;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float at;
		}

		/// <summary>Empties the scene and stops every coroutine, as loading a new scene does.</summary>
		public static void NewScene()
		{
			scene.Clear();
			routines.Clear();
		}

		// Runs a coroutine to its next yield; it stops when it ends or its owner is destroyed.
		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			if (!scene.Contains(owner.gameObject) || !body.MoveNext())
			{
				return;
			}
			WaitForSeconds wait = body.Current as WaitForSeconds;
			routines.Add(new Routine { owner = owner, body = body, at = time + (wait != null ? wait.seconds : 1f / 60f) });
		}

		/// <summary>Moves the clock on, resuming each coroutine when its wait is over, earliest first.</summary>
		public static void Advance(float seconds)
		{
			float end = time + seconds;
			Routine next;
			while ((next = routines.Where(r => r.at <= end).OrderBy(r => r.at).FirstOrDefault()) != null)
			{
				routines.Remove(next);
				time = Math.Max(time, next.at);
				Run(next.owner, next.body);
			}
			time = end;
		}
	}

	public class Object
	{
		public string name;

		/// <summary>Removes a GameObject and its children from the scene.</summary>
		public static void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject != null)
			{
				gameObject.transform.parent = null;
				gameObject.Remove();
			}
		}

		/// <summary>The active objects and components of that type, in an array of that type.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			Object[] found = Engine.scene.Where(g => g.activeInHierarchy).SelectMany(g => new Object[] { g }.Concat(g.components)).Where(type.IsInstanceOfType).ToArray();
			Object[] typed = (Object[])System.Array.CreateInstance(type, found.Length);
			found.CopyTo(typed, 0);
			return typed;
		}

		/// <summary>Copies a GameObject, its components and children into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Clone(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		/// <summary>Adds a component; as in Unity, its Awake runs at once.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			MethodInfo awake = typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (awake != null)
			{
				awake.Invoke(component, null);
			}
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			return GetComponent(typeof(T)) as T;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		/// <summary>An active object of the scene with that tag, else null.</summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.scene.Find(g => g.tag == tag && g.activeInHierarchy);
		}

		/// <summary>Calls the method on every component of this object and of its children.</summary>
		public void BroadcastMessage(string methodName)
		{
			if (Broadcast(methodName) == 0)
			{
				Debug.Log("BroadcastMessage " + methodName + " has no receiver!");
			}
		}

		int Broadcast(string methodName)
		{
			int calls = 0;
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (method != null)
				{
					method.Invoke(component, null);
					calls++;
				}
			}
			foreach (Transform child in transform.children.ToArray())
			{
				calls += child.gameObject.Broadcast(methodName);
			}
			return calls;
		}

		internal void Remove()
		{
			Engine.scene.Remove(this);
			foreach (Transform child in transform.children)
			{
				child.gameObject.Remove();
			}
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag, layer = layer, active = active };
			copy.transform.parent = parent;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components.Skip(1))
			{
				copy.components.Add(component.CopyTo(copy));
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Clone(copy.transform);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public void BroadcastMessage(string methodName)
		{
			gameObject.BroadcastMessage(methodName);
		}

		internal Component CopyTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	/// <summary>Positions are kept in world space, so a new parent keeps the world position.</summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0f, 0f, 0f, 1f);
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		/// <summary>The rotation as z, then x, then y degrees, each from 0 to 360.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				Quaternion q = rotation;
				double x = Math.Asin(Math.Max(-1.0, Math.Min(1.0, 2.0 * (q.w * q.x - q.y * q.z))));
				double y = Math.Atan2(2.0 * (q.x * q.z + q.w * q.y), 1.0 - 2.0 * (q.x * q.x + q.y * q.y));
				double z = Math.Atan2(2.0 * (q.x * q.y + q.w * q.z), 1.0 - 2.0 * (q.x * q.x + q.z * q.z));
				return new Vector3(Degrees(x), Degrees(y), Degrees(z));
			}
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		static float Degrees(double radians)
		{
			return (float)((radians * 180.0 / Math.PI + 360.0) % 360.0);
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
			}
		}

		/// <summary>The child with that name, else null.</summary>
		public Transform Find(string childName)
		{
			return children.Find(c => c.gameObject.name == childName);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs the coroutine to its first yield now; the clock resumes it later.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Run(this, routine);
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The camera on the object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				GameObject camera = GameObject.FindGameObjectWithTag("MainCamera");
				return camera != null ? camera.GetComponent<Camera>() : null;
			}
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
		public float characterSize = 1f;
		public float offsetZ;
	}

	public enum PlayMode
	{
		StopAll
	}

	/// <summary>Plain stand-in: nothing is animated.</summary>
	public class Animation : Behaviour
	{
		public bool Play(string animation, PlayMode mode)
		{
			return true;
		}
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
	}

	public class Sprite : Object
	{
		public Texture2D texture;

		/// <summary>A sprite cut from the texture; null without a texture, and a rect past its edges throws.</summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			if (texture == null)
			{
				return null;
			}
			if (rect.x + rect.width > texture.width || rect.y + rect.height > texture.height)
			{
				throw new ArgumentException("Could not create sprite (" + rect.x + ", " + rect.y + ", " + rect.width + ", " + rect.height + ") from a " + texture.width + "x" + texture.height + " texture.");
			}
			return new Sprite { texture = texture };
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>Stand-in only: a host hands in a prefab made in code; it leaves the scene.</summary>
		public static void Add(string path, GameObject prefab)
		{
			prefab.Remove();
			assets[path] = prefab;
		}

		/// <summary>The prefab, or the texture Resources/path.png beside the program, else null.</summary>
		public static Object Load(string path)
		{
			Object asset;
			if (assets.TryGetValue(path, out asset))
			{
				return asset;
			}
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file))
			{
				return null;
			}
			// A PNG holds its width and height as big-endian numbers at bytes 16 and 20.
			byte[] head = new byte[24];
			using (FileStream stream = File.OpenRead(file))
			{
				stream.ReadExactly(head);
			}
			return new Texture2D { name = Path.GetFileName(path), width = BigEndian(head, 16), height = BigEndian(head, 20) };
		}

		static int BigEndian(byte[] bytes, int at)
		{
			return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];
		}
	}

	/// <summary>Saved data, kept in PlayerPrefs.txt in the folder the game runs from, one key=value a line.</summary>
	public static class PlayerPrefs
	{
		public const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
					{
						int split = line.IndexOf('=');
						if (split > 0)
						{
							values[line.Substring(0, split).Trim()] = int.Parse(line.Substring(split + 1));
						}
					}
				}
				return values;
			}
		}

		/// <summary>The saved value, 0 for a missing key.</summary>
		public static int GetInt(string key)
		{
			int value;
			return Values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		static void Save()
		{
			File.WriteAllLines(file, values.Select(v => v.Key + "=" + v.Value));
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>A whole number from min up to, but not including, max.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public struct LayerMask
	{
		/// <summary>Stand-in only: the layer names of the project's settings, by number; the host sets them.</summary>
		public static readonly string[] names = new string[32];

		/// <summary>The layer's number, -1 for a name the settings do not define.</summary>
		public static int NameToLayer(string layerName)
		{
			return System.Array.IndexOf(names, layerName);
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		/// <summary>The rotation of z, then x, then y degrees about those axes.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			double hx = x * Math.PI / 360, hy = y * Math.PI / 360, hz = z * Math.PI / 360;
			double cx = Math.Cos(hx), sx = Math.Sin(hx), cy = Math.Cos(hy), sy = Math.Sin(hy), cz = Math.Cos(hz), sz = Math.Sin(hz);
			return new Quaternion((float)(sx * cy * cz + cx * sy * sz), (float)(cx * sy * cz - sx * cy * sz), (float)(cx * cy * sz - sx * sy * cz), (float)(cx * cy * cz + sx * sy * sz));
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}
