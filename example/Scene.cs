// Unity's part, for the example and the tests: sets up the device, loads the scene's objects, fills
// their Inspector fields, starts the scripts, turns taps into calls of public methods and runs frames.
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using ChartboostSDK;

public class Scene
{
	static readonly string[] roster = { "Antman", "Natalia", "Jack", "Sonia", "Lui", "C.Women", "J.Jax", "DarkHunter", "Women America", "Akuu" };
	static readonly string[] bars = { "RewardBar", "OfferBar", "AlertBar", "HouseAds" };

	public readonly List<GameObject> objects = new List<GameObject>();

	/// <summary>
	/// A new device and app: the arguments are saved values (KEY=VALUE), "offline" and
	/// "installed:PACKAGE"; then the scene's objects, in the order the scripts expect them.
	/// </summary>
	public static Scene Load(params string[] args)
	{
		GameObject.UnloadScene();
		PlayerPrefs.DeleteAll();
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Application.lastOpenedURL = null;
		AndroidJavaObject.installedPackages.Clear();
		AndroidJavaObject.startedIntent = null;
		AndroidNotificationManager.lastToast = null;
		UFE.Reset();
		AdColony.Reset();
		Chartboost.Reset();
		GameBillingManagerExample.Reset();
		foreach (string arg in args)
		{
			string[] pair = arg.Split('=');
			int value;
			if (arg == "offline")
			{
				Application.internetReachability = NetworkReachability.NotReachable;
			}
			else if (arg.StartsWith("installed:"))
			{
				AndroidJavaObject.installedPackages.Add(arg.Substring("installed:".Length));
			}
			else if (pair.Length == 2 && int.TryParse(pair[1], out value))
			{
				PlayerPrefs.SetInt(pair[0], value);
			}
			else
			{
				Console.WriteLine("Error: unknown argument " + arg);
			}
		}
		UFE.config.characters = roster.Select(name => new CharacterInfo { characterName = name, profilePictureSmall = Blank(name + " small"), profilePictureBig = Blank(name + " big") }).ToArray();

		Scene scene = new Scene();
		GameObject stick = scene.Add<TouchController>("CF-Stick-And-4-Buttons").gameObject;
		scene.Add("AlertBar");
		scene.Add<Rewards>("RewardBar");
		scene.Add<OfferScript>("OfferBar");
		scene.Add("Bonus");
		scene.Add<AddCoins>("Coin");
		scene.Add("MainMenuScreen(Clone)");
		AdsITween houseAds = scene.Add<AdsITween>("HouseAds");
		houseAds.TouchControls = stick;
		houseAds.HouseAds = houseAds.gameObject;
		scene.Add<DefaultCharacterSelectionScreen>("Screen").characters = Enumerable.Range(1, 10).Select(i => UI<Image>("characters " + i)).ToArray();
		scene.Add<Ads>("Shop");
		scene.Add<SocialNetwork>("Social");
		// The bars wait out of sight, at the y that their scripts move them out to.
		foreach (string bar in bars)
		{
			scene.Object(bar).transform.position = new Vector3(0, 1000f, 0);
		}
		return scene;
	}

	static Texture2D Blank(string name)
	{
		return new Texture2D(1, 1) { name = name };
	}

	static T UI<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	GameObject Add(string name)
	{
		GameObject gameObject = new GameObject(name);
		objects.Add(gameObject);
		return gameObject;
	}

	// The Inspector's part: every public sprite, sound and UI field gets its own, named after the field.
	T Add<T>(string name) where T : MonoBehaviour, new()
	{
		T script = Add(name).AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type type = field.FieldType;
			object value =
				type == typeof(Sprite) ? new Sprite { name = field.Name } :
				type == typeof(AudioClip) ? new AudioClip { name = field.Name } :
				type == typeof(Image) ? UI<Image>(field.Name) :
				type == typeof(Text) ? UI<Text>(field.Name) :
				type == typeof(Button) ? UI<Button>(field.Name) :
				type == typeof(Animator) ? (object)UI<Animator>(field.Name) : null;
			if (value != null)
			{
				field.SetValue(script, value);
			}
		}
		return script;
	}

	public GameObject Object(string name)
	{
		return objects.Find(o => o.name == name);
	}

	public T Script<T>() where T : Component
	{
		return objects.Select(o => o.GetComponent<T>()).First(s => s != null);
	}

	// Start on every script, the house ad last as it covers the screen when it loads; then the screen shows.
	public void Start()
	{
		foreach (GameObject gameObject in objects.OrderBy(o => o.name == "HouseAds"))
		{
			Send(gameObject, "Start");
		}
		Run(() => Script<DefaultCharacterSelectionScreen>().OnShow());
	}

	// One frame: Update on each active script, then the screen's fixed update.
	public void Frame()
	{
		foreach (GameObject gameObject in objects)
		{
			Send(gameObject, "Update");
		}
		Run(() => Script<DefaultCharacterSelectionScreen>().DoFixedUpdate());
	}

	void Send(GameObject gameObject, string methodName)
	{
		if (gameObject.activeSelf)
		{
			Run(() => gameObject.SendMessage(methodName, SendMessageOptions.DontRequireReceiver));
		}
	}

	/// <summary>
	/// A tap, "OBJECT METHOD [INT]": calls that public method on the object's scripts, as a
	/// button's OnClick does.
	/// </summary>
	public void Tap(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		GameObject target = words.Length > 1 ? Object(words[0]) : null;
		int argument = 0;
		object[] args = words.Length > 2 && int.TryParse(words[2], out argument) ? new object[] { argument } : new object[0];
		bool called = false;
		if (target != null && words.Length == args.Length + 2)
		{
			foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
			{
				MethodInfo method = script.GetType().GetMethod(words[1], BindingFlags.Public | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null);
				if (method != null)
				{
					called = true;
					Run(() => method.Invoke(script, args));
				}
			}
		}
		if (!called)
		{
			Console.WriteLine("Error: no such tap: " + line);
		}
	}

	// As Unity does, an exception in a script is printed and the game goes on.
	static void Run(Action action)
	{
		try
		{
			action();
		}
		catch (Exception e)
		{
			Console.WriteLine("Error: " + (e.InnerException ?? e));
		}
	}

	// What the screen shows, on one line.
	public string Status()
	{
		DefaultCharacterSelectionScreen screen = Script<DefaultCharacterSelectionScreen>();
		IEnumerable<string> buttons = Enumerable.Range(1, 10).Select(i => ((Image)typeof(DefaultCharacterSelectionScreen).GetField("btn_Character_" + i).GetValue(screen)).sprite.name);
		return "coins " + Script<AddCoins>().TxtCoin2.text + " " + Script<Ads>().TxtCoin.text + " " + Script<Rewards>().TxtCoin.text
			+ " | title " + screen.CharacterTitle.text + " | big " + (screen.Character_Big.sprite == null ? "-" : screen.Character_Big.sprite.name)
			+ " | buttons " + string.Join(" ", buttons.Select(name => name.Substring("Character_".Length)))
			+ " | start " + (screen.btn_Start.interactable ? "on" : "off")
			+ " | p1 " + (UFE.config.player1Character == null ? "-" : UFE.config.player1Character.characterName)
			+ " | AI " + (UFE.aiDifficulty == null ? "-" : UFE.aiDifficulty.ToString())
			+ " | y " + string.Join(" ", bars.Select(bar => bar + "=" + Object(bar).transform.position.y));
	}
}
