// Stand-in for the Unity 4 engine (UnityEngine.dll): a plain replacement, not Unity's code, with only
// the members that the scripts in src/ call, doing the engine's part that the game rests on.
// The scene, the frame loop and the player's input that the host program drives are in Engine.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Engine.cs, not a class below, runs the frame loop, the input and the scene list.
	/// </summary>
	public class Object
	{
		public virtual string name { get; set; }

		// An active copy in the scene: each component's fields are copied, and those that point at
		// the original or one of its components point at the copy's.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here, and its child objects are not copied. Unity
			// also accepts a component, and it copies the whole hierarchy.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			Dictionary<object, object> copies = new Dictionary<object, object> { [source] = copy, [source.transform] = copy.transform };
			foreach (Component component in source.components)
			{
				if (component != source.transform)
				{
					Component clone = (Component)component.MemberwiseClone();
					copies[component] = clone;
					copy.components.Add(clone);
				}
			}
			foreach (Component component in copy.components)
			{
				for (Type type = component.GetType(); type != null; type = type.BaseType)
				{
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = field.GetValue(component);
						if (value != null && copies.TryGetValue(value, out object mapped))
						{
							field.SetValue(component, mapped);
						}
					}
				}
			}
			copy.transform.localScale = source.transform.localScale;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.instantiated.Add(copy);
			return copy;
		}

		public static void Destroy(Object obj, float t)
		{
			// A component passed here throws at this cast. Unity destroys a component on its own.
			GameObject gameObject = (GameObject)obj;
			float time = Engine.gameTime + t;
			if (!Engine.doomed.TryGetValue(gameObject, out float earlier) || time < earlier)
			{
				Engine.doomed[gameObject] = time;
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		private bool activeSelf = true;

		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }

		public bool active
		{
			get { return this.activeSelf && (this.transform.parent == null || this.transform.parent.gameObject.active); }
			set { this.activeSelf = value; }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)this.GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return this.components.FirstOrDefault(type.IsInstanceOfType);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.active && o.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.active && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return this.gameObject.transform; } }

		public override string name
		{
			get { return this.gameObject.name; }
			set { this.gameObject.name = value; }
		}

		public GUIText guiText { get { return this.GetComponent<GUIText>(); } }

		public GUITexture guiTexture { get { return this.GetComponent<GUITexture>(); } }

		public AudioSource audio { get { return this.GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return this.gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	// One position: no parent offsets are needed, so localPosition is position.
	public class Transform : Component
	{
		public Vector3 position;

		public Vector3 localEulerAngles;

		public Vector3 localScale = new Vector3(1F, 1F, 1F);

		public Transform parent;

		public Vector3 localPosition
		{
			get { return this.position; }
			set { this.position = value; }
		}

		public Quaternion rotation
		{
			get { return new Quaternion { eulerAngles = this.localEulerAngles }; }
			set { this.localEulerAngles = value.eulerAngles; }
		}

		public void Rotate(float x, float y, float z)
		{
			this.localEulerAngles = this.localEulerAngles + new Vector3(x, y, z);
		}

		public void Rotate(Vector3 eulerAngles)
		{
			this.localEulerAngles = this.localEulerAngles + eulerAngles;
		}

		public void Translate(Vector3 translation)
		{
			this.position = this.position + translation;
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

		public static Vector3 zero { get { return new Vector3(0F, 0F, 0F); } }

		public static Vector3 up { get { return new Vector3(0F, 1F, 0F); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", this.x, this.y, this.z);
		}
	}

	// A rotation kept as its Euler angles.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion identity { get { return new Quaternion(); } }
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

		public static Color black { get { return new Color(0F, 0F, 0F, 1F); } }

		public static Color white { get { return new Color(1F, 1F, 1F, 1F); } }

		public static Color yellow { get { return new Color(1F, 0.92F, 0.016F, 1F); } }
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;
	}

	public class Texture2D : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class GUIText : Component
	{
		public string text = string.Empty;

		public Material material = new Material();
	}

	public class GUITexture : Component
	{
		public Texture2D texture;

		public Rect pixelInset;

		public Color color = new Color(0.5F, 0.5F, 0.5F, 0.5F);
	}

	public class AudioSource : Component
	{
		public bool mute;

		public AudioClip lastClip;

		/// <summary>
		/// No sound plays and volumeScale is ignored. The clip is only recorded in lastClip so that
		/// it can be read back.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale = 1F)
		{
			this.lastClip = clip;
		}
	}

	public class Animator : Component
	{
		public SortedDictionary<string, object> parameters;

		public void SetBool(string name, bool value)
		{
			this.Set(name, value);
		}

		public void SetInteger(string name, int value)
		{
			this.Set(name, value);
		}

		private void Set(string name, object value)
		{
			if (this.parameters == null)
			{
				this.parameters = new SortedDictionary<string, object>();
			}
			this.parameters[name] = value;
		}
	}

	// Walks its object straight toward destination, speed units a second; a negative speed walks away.
	public class NavMeshAgent : Component
	{
		public Vector3 destination;

		public float speed;

		internal void Step()
		{
			float distance = Vector3.Distance(this.transform.position, this.destination);
			float step = this.speed * Time.fixedDeltaTime;
			if (distance == 0F || step == 0F)
			{
				return;
			}
			if (step >= distance)
			{
				this.transform.position = this.destination;
			}
			else
			{
				this.transform.position = this.transform.position + (this.destination - this.transform.position) * (step / distance);
			}
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Input
	{
		public static bool GetKeyDown(string name)
		{
			return Engine.keys.Contains(name);
		}

		/// <summary>
		/// The button name, lower-cased, is treated as a key name. Unity looks the name up in the
		/// input manager's axes instead.
		/// </summary>
		public static bool GetButtonDown(string buttonName)
		{
			return GetKeyDown(buttonName.ToLowerInvariant());
		}

		/// <summary>
		/// The button number is ignored, so every button reports the same held state. Unity tells
		/// buttons 0, 1 and 2 apart.
		/// </summary>
		public static bool GetMouseButton(int button)
		{
			return Engine.mouseHeld;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return Engine.mouseDown;
		}
	}

	public static class Time
	{
		public static float timeScale = 1F;

		/// <summary>
		/// Every frame counts as 0.02 seconds of game time, however much real time passes. In Unity
		/// this value is settable, and deltaTime measures real frame time.
		/// </summary>
		public static float fixedDeltaTime { get { return 0.02F; } }

		public static float deltaTime { get { return 0.02F * timeScale; } }
	}

	public static class Screen
	{
		public static bool lockCursor;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		// The address of the running program: the page that the web player would be on.
		public static string absoluteURL { get { return "file://" + Assembly.GetEntryAssembly().Location; } }

		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}

		/// <summary>
		/// The script is written to standard output and is not run. The tests catch it in what Do
		/// prints.
		/// </summary>
		public static void ExternalEval(string script)
		{
			Console.WriteLine(script);
		}
	}

	// Kept in a plain text file, a "key value" line each; its path is the PLAYERPREFS environment variable.
	public static class PlayerPrefs
	{
		public static readonly string path = Environment.GetEnvironmentVariable("PLAYERPREFS")
			?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "zombie-shooter.prefs");

		private static Dictionary<string, int> values;

		private static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					if (File.Exists(path))
					{
						foreach (string line in File.ReadAllLines(path))
						{
							string[] pair = line.Split(' ');
							values[pair[0]] = int.Parse(pair[1], CultureInfo.InvariantCulture);
						}
					}
				}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			return Values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void DeleteAll()
		{
			Values.Clear();
		}

		public static void Save()
		{
			File.WriteAllLines(path, Values.Select(pair => pair.Key + " " + pair.Value));
		}
	}
}
