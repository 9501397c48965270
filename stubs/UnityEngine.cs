// Stand-in for the Unity engine: a plain model of the parts that the game's scripts call. It draws
// nothing; a host (the example or a test) loads the scenes, builds their objects and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>
	/// The host's side of the engine: the loaded scene, its frames and its scene loads.
	/// </summary>
	public static class Engine
	{
		const double frameTime = 1.0 / 64;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static string scene;
		public static string openedURL;
		/// <summary>
		/// Told the name of each loaded scene, so that the host builds its objects.
		/// </summary>
		public static Action<string> SceneLoaded;
		internal static string pendingLevel;
		internal static double now;
		internal static readonly List<Invocation> invocations = new List<Invocation>();
		internal static readonly List<Routine> routines = new List<Routine>();

		/// <summary>
		/// The old scene's objects go, and the host builds the new one.
		/// </summary>
		public static void Load(string level)
		{
			pendingLevel = null;
			objects.Clear();
			invocations.Clear();
			routines.Clear();
			scene = level;
			Debug.Log("Loaded scene " + level);
			SceneLoaded?.Invoke(level);
		}

		/// <summary>
		/// A prefab is an asset: it stays out of the scene, and Object.Instantiate puts copies in it.
		/// </summary>
		public static GameObject Prefab(GameObject original)
		{
			objects.Remove(original);
			return original;
		}

		/// <summary>
		/// Runs frames for the given seconds; while a download is held, no faster than real time.
		/// </summary>
		public static void Run(double seconds)
		{
			var clock = System.Diagnostics.Stopwatch.StartNew();
			double frames = Math.Ceiling(seconds / frameTime);
			for (int frame = 1; frame <= frames; frame++) {
				while (routines.Any(r => r.steps.Current is WWW www && !www.isDone) && clock.Elapsed.TotalSeconds < frame * frameTime)
					Thread.Sleep(1);
				Frame();
			}
		}

		static void Frame()
		{
			now += frameTime * Time.timeScale;
			MonoBehaviour[] behaviours = objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started && b.gameObject.activeSelf)) {
				b.started = true;
				Guard(() => b.Receive("Start", null));
			}
			foreach (MonoBehaviour b in behaviours.Where(b => b.started && b.gameObject.activeSelf))
				Guard(() => b.Receive("Update", null));
			foreach (Invocation i in invocations.ToArray()) {
				if (i.due > now || !invocations.Contains(i) || !i.owner.gameObject.activeSelf)
					continue;
				if (i.repeat > 0)
					i.due += i.repeat;
				else
					invocations.Remove(i);
				Guard(() => i.owner.Receive(i.method, null));
			}
			foreach (Routine r in routines.ToArray()) {
				if (routines.Contains(r) && r.owner.gameObject.activeSelf && !Guard(() => r.Step()))
					routines.Remove(r);
			}
			if (pendingLevel != null)
				Load(pendingLevel);
		}

		/// <summary>
		/// An exception is logged and the frame goes on, as in Unity.
		/// </summary>
		static bool Guard(Func<bool> call)
		{
			try {
				return call();
			} catch (Exception e) {
				Debug.Log(e.GetType().Name + ": " + e.Message);
				return false;
			}
		}
	}

	class Invocation
	{
		public MonoBehaviour owner;
		public string method;
		public double due;
		public double repeat;
	}

	class Routine
	{
		public MonoBehaviour owner;
		public IEnumerator steps;

		/// <summary>
		/// A yielded WWW holds the coroutine until its download is done; false when it ends.
		/// </summary>
		public bool Step()
		{
			if (steps.Current is WWW www && !www.isDone)
				return true;
			return steps.MoveNext();
		}
	}

	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			GameObject gone = (GameObject)obj;
			Engine.objects.Remove(gone);
			Engine.invocations.RemoveAll(i => i.owner.gameObject == gone);
			Engine.routines.RemoveAll(r => r.owner.gameObject == gone);
		}

		/// <summary>
		/// A copy of the object and its components, in the scene.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.SetActive(source.activeSelf);
			foreach (Component c in source.components.Where(c => !(c is Transform)))
				copy.Add((Component)c.MemberwiseClone());
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		/// <summary>
		/// Every new object belongs to the loaded scene.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; }
		public bool activeSelf => active;
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Calls the method of that name on every behaviour of an active object.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			if (active) {
				foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
					received |= b.Receive(methodName, value);
			}
			if (!received)
				Debug.Log("Error: SendMessage " + methodName + " has no receiver! (" + name + ")");
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.active && o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(o => o.active && o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
	}

	public class Transform : Component { }

	public class Behaviour : Component { }

	public class Collider : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Calls the named method whatever its access; one that returns IEnumerator runs as a
		/// coroutine. False when this behaviour has no such method.
		/// </summary>
		internal bool Receive(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
			if (method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null) is IEnumerator steps)
				Begin(steps);
			return true;
		}

		void Begin(IEnumerator steps)
		{
			Routine routine = new Routine { owner = this, steps = steps };
			if (routine.Step())
				Engine.routines.Add(routine);
		}

		public void StartCoroutine(string methodName, object value)
		{
			Receive(methodName, value);
		}

		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invocations.Add(new Invocation { owner = this, method = methodName, due = Engine.now + time, repeat = repeatRate });
		}

		public void CancelInvoke(string methodName = null)
		{
			Engine.invocations.RemoveAll(i => i.owner == this && (methodName == null || i.method == methodName));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Application
	{
		/// <summary>
		/// Takes effect at the end of the frame, as in Unity.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}

		public static void OpenURL(string url)
		{
			Engine.openedURL = url;
			Debug.Log("Opened " + url);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) { return values.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
		/// <summary>
		/// The image's bytes once a download has loaded into it.
		/// </summary>
		public byte[] image;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	/// <summary>
	/// A download, fetched in the background with HttpClient (which honours http_proxy).
	/// </summary>
	public class WWW
	{
		readonly Task<byte[]> download;

		public WWW(string url)
		{
			download = Fetch(url);
		}

		static async Task<byte[]> Fetch(string url)
		{
			using (HttpClient client = new HttpClient())
				return await client.GetByteArrayAsync(url);
		}

		public bool isDone => download.IsCompleted;
		public string error => download.IsFaulted ? download.Exception.InnerException.Message : null;
		public string data => Encoding.UTF8.GetString(download.Result);

		public void LoadImageIntoTexture(Texture2D texture)
		{
			texture.image = download.Result;
		}

		public static string EscapeURL(string s)
		{
			return Uri.EscapeDataString(s);
		}
	}
}
