// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI) and its Java bridge to the Android
// device: not Unity, only the members the project's scripts and the example call, done plainly so
// the scripts run in a console program. Nothing is drawn; the state is kept in memory.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public class GameObject
	{
		// Every object made, in the order made: the loaded scene.
		static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();

		public string name;
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			// The screens are a UI canvas, so every transform is a RectTransform.
			transform = AddComponent<RectTransform>();
			scene.Add(this);
		}

		// Unloads every object, as loading a new scene does.
		public static void UnloadScene()
		{
			scene.Clear();
		}

		public static GameObject Find(string name)
		{
			return scene.Find(o => o.activeSelf && o.name == name);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (method != null)
				{
					received = true;
					method.Invoke(component, null);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Console.WriteLine("Error: SendMessage " + methodName + " has no receiver on " + name);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class RectTransform : Transform
	{
		// The canvas is anchored at its origin, so the anchored position is the position's x and y.
		public Vector2 anchoredPosition
		{
			get { return new Vector2(position.x, position.y); }
			set { position = new Vector3(value.x, value.y, position.z); }
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Mathf
	{
		public static int Min(int a, int b)
		{
			return Math.Min(a, b);
		}
	}

	public class Texture2D
	{
		public string name;
		public int width, height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite
	{
		public string name;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { name = texture.name };
		}
	}

	public class AudioClip
	{
		public string name;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}
	}

	public static class PlayerPrefs
	{
		// The saved values; the host loads them before the scene and reads them after.
		public static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return saved.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			saved[key] = value;
		}

		public static void DeleteAll()
		{
			saved.Clear();
		}
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		// Set by the host: the device is online unless it says otherwise.
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string lastOpenedURL;

		public static void OpenURL(string url)
		{
			lastOpenedURL = url;
			Console.WriteLine("OpenURL: " + url);
		}
	}

	public enum NetworkPeerType
	{
		Disconnected,
		Server,
		Client
	}

	public static class Network
	{
		public static NetworkPeerType peerType = NetworkPeerType.Disconnected;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		// No key is down on this host.
		public static bool GetKey(KeyCode key)
		{
			return false;
		}
	}

	// The Java bridge to the Android device. Only the classes, methods and fields named below exist;
	// any other throws, as a missing Java member does.
	public class AndroidJavaObject
	{
		static readonly string[] classes = { "android.content.Intent", "android.app.Activity", "android.content.pm.PackageManager", "com.unity3d.player.UnityPlayer" };
		// Set by the host: the packages installed on the device.
		public static readonly List<string> installedPackages = new List<string>();
		// The last intent that an activity started.
		public static AndroidJavaObject startedIntent;

		public readonly string className;
		// An intent's action, type and extras, under "action", "type" and the extra's key.
		public readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public AndroidJavaObject(string className, params object[] args)
		{
			if (Array.IndexOf(classes, className) < 0)
			{
				throw new Exception("java.lang.ClassNotFoundException: " + className);
			}
			this.className = className;
		}

		public void Call(string methodName, params object[] args)
		{
			Invoke(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return (T)Invoke(methodName, args);
		}

		public T GetStatic<T>(string fieldName)
		{
			switch (className + "." + fieldName)
			{
				case "com.unity3d.player.UnityPlayer.currentActivity":
					return (T)(object)new AndroidJavaObject("android.app.Activity");
				case "android.content.Intent.ACTION_SEND":
					return (T)(object)"android.intent.action.SEND";
				case "android.content.Intent.EXTRA_SUBJECT":
					return (T)(object)"android.intent.extra.SUBJECT";
				case "android.content.Intent.EXTRA_TEXT":
					return (T)(object)"android.intent.extra.TEXT";
			}
			throw new Exception("java.lang.NoSuchFieldError: " + className + "." + fieldName);
		}

		object Invoke(string methodName, object[] args)
		{
			switch (className + "." + methodName)
			{
				case "android.content.Intent.setAction":
					values["action"] = args[0];
					return this;
				case "android.content.Intent.setType":
					values["type"] = args[0];
					return this;
				case "android.content.Intent.putExtra":
					values[(string)args[0]] = args[1];
					return this;
				case "android.app.Activity.getPackageManager":
					return new AndroidJavaObject("android.content.pm.PackageManager");
				case "android.app.Activity.startActivity":
					startedIntent = (AndroidJavaObject)args[0];
					Console.WriteLine("startActivity: " + string.Join(", ", startedIntent.values));
					return null;
				case "android.content.pm.PackageManager.getLaunchIntentForPackage":
					return installedPackages.Contains((string)args[0]) ? new AndroidJavaObject("android.content.Intent") : null;
			}
			throw new Exception("java.lang.NoSuchMethodError: " + className + "." + methodName);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
