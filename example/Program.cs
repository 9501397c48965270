// The example plays the Unity engine's part for the game's scripts: it loads the scenes that the game
// asks for, builds their objects as each scene would set them, runs frames and takes the player's
// actions from standard input, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Example
{
	static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				Do(line);
			} catch (Exception e) {
				Console.WriteLine("cannot do '" + line + "': " + e.Message);
			}
		}
	}

	/// <summary>
	/// Starts the game at its first scene, the splash screen.
	/// </summary>
	public static void Start()
	{
		Engine.SceneLoaded = Build;
		Engine.Load("00_SplashScene");
	}

	/// <summary>
	/// One of the player's actions: wait SECONDS, click OBJECT, send OBJECT: MESSAGE [VALUE], shoot,
	/// reach (the first live deer reaches the end of its path), load SCENE, show.
	/// </summary>
	public static void Do(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0]) {
		case "wait":
			Engine.Run(double.Parse(rest, CultureInfo.InvariantCulture));
			break;
		case "click":
			Find(rest).SendMessage("OnClick");
			break;
		case "send":
			int colon = rest.IndexOf(':');
			GameObject receiver = Find(rest.Substring(0, colon));
			string[] message = rest.Substring(colon + 1).Trim().Split(' ', 2);
			if (message.Length == 1)
				receiver.SendMessage(message[0]);
			else
				receiver.SendMessage(message[0], int.TryParse(message[1], out int number) ? number : message[1]);
			break;
		case "shoot":
			LiveDeer().generalParameters.botHealth = 0;
			GameObject player = GameObject.Find("AdvancedDemoPlayer");
			if (player != null)
				player.GetComponent<vp_FPPlayerEventHandler>().CurrentWeaponAmmoCount.value--;
			break;
		case "reach":
			LiveDeer().SendMessage("OnTriggerEnter", Find("endoftheway").GetComponent<Collider>());
			break;
		case "load":
			Engine.Load(rest);
			break;
		case "show":
			Show();
			break;
		case "":
			break;
		default:
			throw new ArgumentException("no such action");
		}
	}

	static GameObject Find(string name)
	{
		return GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);
	}

	static AdvancedAiNpcPassive LiveDeer()
	{
		return GameObject.FindGameObjectsWithTag("deer").Select(d => d.GetComponent<AdvancedAiNpcPassive>())
			.FirstOrDefault(d => d.generalParameters.botHealth > 0) ?? throw new ArgumentException("no live deer");
	}

	/// <summary>
	/// What the player sees: the scene, its active objects with their texts and banners, the
	/// volume, touch input and the radio.
	/// </summary>
	static void Show()
	{
		Console.WriteLine("scene " + Engine.scene);
		foreach (GameObject o in Engine.objects.Where(o => o.activeSelf)) {
			UILabel label = o.GetComponent<UILabel>();
			UITexture banner = o.GetComponent<UITexture>();
			Texture2D texture = banner?.mainTexture as Texture2D;
			Console.WriteLine("  " + o.name + (label != null ? ": " + label.text : "")
				+ (banner != null ? ": " + (texture == null ? "no texture" : texture.image == null ? texture.name : "downloaded image of " + texture.image.Length + " bytes") : ""));
		}
		AudioSource radio = GameObject.Find("RadioObject")?.GetComponent<AudioSource>();
		Console.WriteLine("volume " + AudioListener.volume + ", touch " + (EasyTouch.GetEnabled() ? "on" : "off")
			+ ", radio " + (radio != null && radio.isPlaying ? "on" : "off"));
	}

	/// <summary>
	/// Builds a loaded scene's objects, named as the scripts look them up.
	/// </summary>
	static void Build(string scene)
	{
		switch (scene) {
		case "00_SplashScene":
			Add<SplashscreenC>("Splash");
			break;
		case "01_MainMenuScene":
			Add<startbuttonscripts>("Start Button");
			Add<AdmobVNTIS_Interstitial>("AdmobVNTISInterstitialObject");
			new GameObject("Music Off Button");
			new GameObject("Music On Button");
			Add<MuteManagerC>("Music Manager");
			new GameObject("Radio Off Button");
			new GameObject("Radio On Button");
			Add<RadioManagerC>("Radio Manager");
			Add<RadioScript>("RadioObject").gameObject.AddComponent<AudioSource>();
			Add<PrivacyButtonClicked>("Privacy Button");
			Add<RadioButtonClicked>("Store Button");
			Add<googlegameplaybuttonclicked>("More Games Button");
			Add<XMLParseScript>("XML Loader");
			break;
		case "022_TutorialScene":
			Add<nextbuttontutorialscreen>("Next Button");
			break;
		case "021_BeforeRound1Scene":
			Add<nextbuttonround1missionscene>("Next Button").staticimage = Placeholder();
			Add<UITexture>("Texture");
			break;
		case "EXTRA_Round1FailedScene":
			Add<RestartButtonClicked>("Restart Button");
			Add<Mainmenubuttonclicked>("Main Menu Button");
			break;
		case "05_Round1CompleteScene":
			Add<nextbuttonround2missionscene>("Next Button").staticimage = Placeholder();
			Add<UITexture>("Texture");
			Add<Mainmenubuttonclicked>("Main Menu Button");
			break;
		case "08_Round2CompleteScene":
			Add<nextbuttonround3missionscene>("Next Button").staticimage = Placeholder();
			Add<UITexture>("Texture");
			Add<Mainmenubuttonclicked>("Main Menu Button");
			break;
		case "11_Round3CompleteScene":
			Add<TwitterButtonClicked>("Twitter Button").Totallabel = Label("Total Label", "I finished all three deer hunting rounds!");
			Add<Mainmenubuttonclicked>("Main Menu Button");
			break;
		case "newhuntscene":
			GameManagers round1 = Round<GameManagers>();
			round1.timelabelobject = Label("Time Label", "");
			round1.killslabelobject = Label("Kills Label", "0");
			break;
		case "07_Round2Scene":
			Round<GameManagersroundtwo>().killslabelobject = Label("Kills Label", "0");
			GameObject player = new GameObject("AdvancedDemoPlayer");
			player.AddComponent<vp_FPPlayerEventHandler>().CurrentWeaponAmmoCount.value = 5;
			player.AddComponent<PlayerScript>();
			break;
		case "10_Round3Scene":
			GameManagersroundthree round3 = Round<GameManagersroundthree>();
			round3.timelabelobject = Label("Time Label", "");
			round3.killslabelobject = Label("Kills Label", "0");
			break;
		}
	}

	/// <summary>
	/// What the three rounds share: the managers with the countdown, the deer launcher, the end of
	/// the deer's path and the main menu button.
	/// </summary>
	static T Round<T>() where T : MonoBehaviour, new()
	{
		GameObject managers = new GameObject("Game Managers");
		T manager = managers.AddComponent<T>();
		StartScripts countdown = managers.AddComponent<StartScripts>();
		countdown.startsprite = new GameObject("Start Image");
		countdown.sprite3 = new GameObject("3 Image");
		countdown.sprite2 = new GameObject("2 Image");
		countdown.sprite1 = new GameObject("1 Image");
		GameObject deer = Engine.Prefab(new GameObject("Deer") { tag = "deer" });
		deer.AddComponent<AdvancedAiNpcPassive>();
		deer.AddComponent<NewDeerScript>();
		deer.AddComponent<removedeerscript>();
		Add<DeerLauncherScript>("DeerLaunchers").deerprefab = deer;
		Add<Collider>("endoftheway");
		Add<Mainmenubuttonclicked>("Main Menu Button");
		return manager;
	}

	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static GameObject Label(string name, string text)
	{
		UILabel label = Add<UILabel>(name);
		label.text = text;
		return label.gameObject;
	}

	/// <summary>
	/// Blank art in place of the built-in banner.
	/// </summary>
	static Texture2D Placeholder()
	{
		return new Texture2D(1, 1) { name = "built-in image" };
	}
}
