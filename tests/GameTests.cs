using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example and plays the player's actions, then reads what the engine shows.
/// </summary>
public class GameTests : IDisposable
{
	/// <summary>
	/// Debug.Log writes through Console.WriteLine, so this gathers every log line; tests search it
	/// for messages such as "interstitial asked for" or "no receiver".
	/// </summary>
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;
	/// <summary>
	/// DefaultProxy is process-wide and Serve replaces it, so the original is kept to be restored.
	/// </summary>
	readonly IWebProxy proxy = HttpClient.DefaultProxy;

	public GameTests()
	{
		Console.SetOut(log);
		PlayerPrefs.SetInt("launchcount", 0);
		AudioListener.volume = 1;
		GameManagers.LevelNumeber = 1;
		// Start also sets Engine.SceneLoaded to the example's Build, which later "load" actions
		// need in order to create each scene's objects.
		Example.Start();
	}

	public void Dispose()
	{
		Console.SetOut(console);
		HttpClient.DefaultProxy = proxy;
	}

	/// <summary>
	/// Unlike the example's Main, Do is not wrapped in a catch here, so an unknown action or a
	/// missing object fails the test.
	/// </summary>
	static void Play(params string[] actions)
	{
		foreach (string action in actions)
			Example.Do(action);
	}

	/// <summary>
	/// This returns null for an object that was destroyed or deactivated; tests use that to check
	/// that something went away.
	/// </summary>
	static GameObject Find(string name) => GameObject.Find(name);
	static string Text(string name) => Find(name).GetComponent<UILabel>().text;
	/// <summary>
	/// Engine.Prefab takes the deer prefab out of Engine.objects, so only launched copies are
	/// counted.
	/// </summary>
	static int Deer() => GameObject.FindGameObjectsWithTag("deer").Length;

	[Fact]
	public void SplashMovesOnToTheMainMenuAfterThreeSeconds()
	{
		// Frames last 1/64 s. "wait 2.9" runs ceil(185.6) = 186 frames, about 2.906 s. Adding 0.2
		// runs 13 more, 199 frames or about 3.109 s, which passes the three-second switch.
		Play("wait 2.9");
		Assert.Equal("00_SplashScene", Engine.scene);
		Play("wait 0.2");
		Assert.Equal("01_MainMenuScene", Engine.scene);
	}

	[Theory]
	[InlineData(0, "022_TutorialScene", 1)]
	[InlineData(1, "022_TutorialScene", 2)]
	[InlineData(2, "021_BeforeRound1Scene", 2)]
	public void StartButtonShowsTheTutorialTwiceThenRoundOneWithAnAd(int launches, string scene, int counted)
	{
		PlayerPrefs.SetInt("launchcount", launches);
		// The first wait lets Start run on the new objects. The second is needed because LoadLevel
		// only takes effect at the end of a frame.
		Play("load 01_MainMenuScene", "wait 0.1", "click Start Button", "wait 0.1");
		Assert.Equal(scene, Engine.scene);
		Assert.Equal(counted, PlayerPrefs.GetInt("launchcount"));
		Assert.Equal(launches == 2, log.ToString().Contains("interstitial asked for"));
	}

	[Fact]
	public void StartButtonWithoutTheAdObjectStillStartsRoundOne()
	{
		PlayerPrefs.SetInt("launchcount", 2);
		Play("load 01_MainMenuScene");
		Find("AdmobVNTISInterstitialObject").SetActive(false);
		Play("wait 0.1", "click Start Button", "wait 0.1");
		Assert.Equal("021_BeforeRound1Scene", Engine.scene);
		Assert.DoesNotContain("interstitial", log.ToString());
	}

	[Fact]
	public void TutorialNextButtonGoesToTheRoundOneMission()
	{
		Play("load 022_TutorialScene", "wait 0.1", "click Next Button", "wait 0.1");
		Assert.Equal("021_BeforeRound1Scene", Engine.scene);
	}

	[Theory]
	[InlineData("021_BeforeRound1Scene", "newhuntscene")]
	[InlineData("05_Round1CompleteScene", "07_Round2Scene")]
	[InlineData("08_Round2CompleteScene", "10_Round3Scene")]
	public void MissionNextButtonShowsTheBuiltInBannerWhenTheDownloadFails(string mission, string round)
	{
		// No Serve here, so the test expects the download to fail and the placeholder set in Build
		// to stay.
		Play("load " + mission, "wait 1", "click Next Button");
		Assert.Equal("built-in image", Find("Texture").GetComponent<UITexture>().mainTexture.name);
		Assert.Null(Find("Next Button"));
		Play("wait 0.1");
		Assert.Equal(round, Engine.scene);
	}

	[Theory]
	[InlineData("021_BeforeRound1Scene")]
	[InlineData("05_Round1CompleteScene")]
	[InlineData("08_Round2CompleteScene")]
	public void MissionNextButtonShowsTheDownloadedBanner(string mission)
	{
		// Disposing the listener stops it; Answer then sees IsListening false and returns.
		using (HttpListener server = Serve()) {
			Play("load " + mission, "wait 1", "click Next Button");
			Texture2D banner = (Texture2D)Find("Texture").GetComponent<UITexture>().mainTexture;
			Assert.Equal(Image, banner.image);
		}
	}

	/// <summary>
	/// These are the bytes served for any path that doesn't end in .xml; the test compares the
	/// texture's downloaded bytes with them.
	/// </summary>
	static readonly byte[] Image = { 137, 80, 78, 71 };

	/// <summary>
	/// Answers every address through a proxy on this machine: an XML file for .xml, else an image.
	/// </summary>
	static HttpListener Serve()
	{
		// Port 0 makes the system pick a free port; it is released at once so HttpListener can
		// bind it.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		HttpListener server = new HttpListener();
		// The "+" host matches any host name, so proxied requests for any address reach this
		// listener.
		server.Prefixes.Add("http://+:" + port + "/");
		server.Start();
		// WWW makes a new HttpClient for each download, and those clients use this proxy.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
		server.BeginGetContext(Answer, server);
		return server;
	}

	static void Answer(IAsyncResult result)
	{
		HttpListener server = (HttpListener)result.AsyncState;
		if (!server.IsListening)
			return;
		HttpListenerContext context = server.EndGetContext(result);
		// The next request is taken before this one is answered, so later downloads are not
		// missed.
		server.BeginGetContext(Answer, server);
		byte[] body = context.Request.Url.AbsolutePath.EndsWith(".xml")
			? Encoding.UTF8.GetBytes("<images><image><imagelink>http://banner.example/b.png</imagelink></image></images>")
			: Image;
		context.Response.OutputStream.Write(body);
		context.Response.Close();
	}

	[Fact]
	public void CountdownKeepsTouchOffUntilTheTimerStarts()
	{
		// 39 frames, about 0.61 s, are still within the countdown. After 4.4 s the "1 Image" still
		// shows, and after 4.6 s the timer has started and touch is on.
		Play("load newhuntscene", "wait 0.6");
		Assert.False(EasyTouch.GetEnabled());
		Assert.NotNull(Find("Start Image"));
		Play("wait 3.8");
		Assert.False(EasyTouch.GetEnabled());
		Assert.NotNull(Find("1 Image"));
		Play("wait 0.2");
		Assert.True(EasyTouch.GetEnabled());
		Assert.Null(Find("1 Image"));
		Play("wait 1");
		// The level-1 timer starts at 20 (see the level theory) and has counted down one second.
		Assert.Equal("19", Text("Time Label"));
	}

	[Fact]
	public void RoundOneCountsEachDeerAndEndsCompleteAtTheTarget()
	{
		// The launcher adds deer at 0, 3 and 6 seconds, so each shoot finds a different live deer.
		// Three kills show 300.
		Play("load newhuntscene", "wait 5", "shoot", "shoot", "wait 1.1", "shoot", "wait 0.1");
		Assert.Equal("300", Text("Kills Label"));
		Play("wait 20");
		Assert.Equal("05_Round1CompleteScene", Engine.scene);
		Assert.Equal(300, GameScoreManager.round1score);
		Assert.DoesNotContain("no receiver", log.ToString());
	}

	[Theory]
	[InlineData(1, "20", 200, "EXTRA_Round1FailedScene")]
	[InlineData(1, "20", 300, "05_Round1CompleteScene")]
	[InlineData(11, "210", 6900, "EXTRA_Round1FailedScene")]
	[InlineData(11, "210", 7000, "05_Round1CompleteScene")]
	public void RoundOneTimeAndTargetFollowTheLevel(int level, string time, int kills, string scene)
	{
		GameManagers.LevelNumeber = level;
		Play("load newhuntscene", "wait 0.1");
		Assert.Equal(time, Text("Time Label"));
		// The cases pin the target on both sides: at level 1, 200 kills fail and 300 complete; at
		// level 11, 6900 fail and 7000 complete. A round lasts its time plus a countdown of about
		// four seconds.
		Play("send Game Managers: increasekills " + kills, "wait " + (int.Parse(time) + 3.8));
		Assert.Equal("newhuntscene", Engine.scene);
		Play("wait 0.2");
		Assert.Equal(scene, Engine.scene);
	}

	[Fact]
	public void DeerLauncherLaunchesUntilStopped()
	{
		Play("load newhuntscene", "wait 0.1");
		// The first launch is due at time 0, so it fires in the first frame; the next comes 3 s
		// later.
		Assert.Equal(1, Deer());
		Play("wait 3");
		Assert.Equal(2, Deer());
		Play("send DeerLaunchers: stopdeerlaunch", "wait 6");
		Assert.Equal(2, Deer());
	}

	[Fact]
	public void DeerReachingTheEndOfItsPathIsRemoved()
	{
		// reach sends OnTriggerEnter, with the endoftheway collider, to the first live deer.
		Play("load newhuntscene", "wait 0.1", "reach");
		Assert.Equal(0, Deer());
	}

	[Fact]
	public void RoundTwoEndsTwoSecondsAfterTheFifthShootPress()
	{
		Play("load 07_Round2Scene", "wait 5");
		for (int press = 1; press <= 4; press++)
			Play("send Game Managers: shootbuttondown Shoot Button");
		Play("wait 3");
		Assert.Equal("07_Round2Scene", Engine.scene);
		Play("send Game Managers: shootbuttondown Shoot Button", "wait 1.9");
		Assert.Equal("07_Round2Scene", Engine.scene);
		Play("wait 0.2");
		Assert.Equal("08_Round2CompleteScene", Engine.scene);
	}

	[Fact]
	public void RoundTwoEndsWhenTheWeaponIsEmpty()
	{
		// Ammo starts at 5 in Build, and each shoot lowers it by one. checkscene after four shots
		// leaves the round running; after the fifth, with ammo at 0, the round ends about two
		// seconds later.
		Play("load 07_Round2Scene", "wait 5", "shoot", "wait 3.1", "shoot", "wait 3.1", "shoot", "wait 3.1", "shoot", "send Game Managers: checkscene", "wait 3");
		Assert.Equal("07_Round2Scene", Engine.scene);
		Play("wait 3", "shoot", "send Game Managers: checkscene", "wait 2.1");
		Assert.Equal("08_Round2CompleteScene", Engine.scene);
	}

	[Fact]
	public void RoundThreeEndsCompleteWithoutAKill()
	{
		Play("load 10_Round3Scene", "wait 63.9");
		Assert.Equal("10_Round3Scene", Engine.scene);
		Play("wait 0.2");
		Assert.Equal("11_Round3CompleteScene", Engine.scene);
	}

	[Theory]
	[InlineData(1f, 0f)]
	[InlineData(0f, 1f)]
	[InlineData(0.5f, 0f)]
	public void MuteTogglesTheVolumeAndTheButtons(float volume, float muted)
	{
		// A volume of 0.5 counts as unmuted, so mutechange sets it to 0.
		AudioListener.volume = volume;
		Play("load 01_MainMenuScene", "wait 0.1", "send Music Manager: mutechange");
		Assert.Equal(muted, AudioListener.volume);
		Assert.Equal(muted == 0, Find("Music Off Button") != null);
		Assert.Equal(muted == 1, Find("Music On Button") != null);
	}

	[Fact]
	public void RadioPlaysAndStops()
	{
		Play("load 01_MainMenuScene", "wait 0.1", "send Radio Manager: radiochange");
		Assert.True(Find("RadioObject").GetComponent<AudioSource>().isPlaying);
		Assert.NotNull(Find("Radio Off Button"));
		Play("send Radio Manager: radiochange");
		Assert.False(Find("RadioObject").GetComponent<AudioSource>().isPlaying);
		Assert.NotNull(Find("Radio On Button"));
	}

	[Fact]
	public void RestartAndMainMenuButtons()
	{
		Play("load EXTRA_Round1FailedScene", "click Restart Button", "wait 0.1");
		Assert.Equal("newhuntscene", Engine.scene);
		// With timeScale 0, Engine.now stops advancing, but the pending load still happens at the
		// end of the frame. The button is expected to set the scale back to 1.
		Time.timeScale = 0;
		Play("click Main Menu Button", "wait 0.1");
		Assert.Equal("01_MainMenuScene", Engine.scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData("01_MainMenuScene", "Privacy Button", "http://norrolix.example/phoneapps/privacy.pdf")]
	[InlineData("01_MainMenuScene", "Store Button", "https://play.google.com/store/apps/details?id=")]
	[InlineData("01_MainMenuScene", "More Games Button", "https://play.google.com/store/apps/developer?id=")]
	[InlineData("11_Round3CompleteScene", "Twitter Button", "https://twitter.com/intent/tweet?text=I%20finished%20all%20three")]
	public void LinkButtonsOpenTheirPages(string scene, string button, string address)
	{
		Play("load " + scene, "click " + button);
		// StartsWith is used because the opened address goes on past the checked prefix.
		Assert.StartsWith(address, Engine.openedURL);
	}

	[Fact]
	public void MainMenuDownloadsAndParsesTheXml()
	{
		using (HttpListener server = Serve()) {
			// While a coroutine holds an unfinished WWW, Run paces frames no faster than real
			// time, so the second of waiting gives the XML download real time to arrive.
			Play("load 01_MainMenuScene", "wait 1");
			Assert.Contains("Loaded following XML <images>", log.ToString());
		}
	}
}
