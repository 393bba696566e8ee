// Stand-in for Unity's engine (not Unity itself): objects, components and the scene that a host
// builds in code and runs frame by frame, calling the scripts' messages by name as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original) => ((GameObject)original).Copy();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			return copy;
		}

		// The object leaves the scene at the end of the frame.
		public static void Destroy(Object obj) => ((GameObject)obj).destroyed = true;

		public static void Destroy(Object obj, float t) => SceneManager.Later(t, (GameObject)obj, () => Destroy(obj));
	}

	public enum SendMessageOptions { DontRequireReceiver }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }
		internal List<Component> components = new List<Component>();
		internal bool destroyed;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			foreach (var type in components)
				AddComponent(type);
			SceneManager.objects.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		// Calls the method on every MonoBehaviour of the object that has it, disabled ones too.
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
				SceneManager.Call(behaviour, methodName, value);
		}

		public static GameObject Find(string name) => SceneManager.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

		internal GameObject Copy()
		{
			var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copy.components = components.Select(c => c.Copy(copy)).ToList();
			copy.transform = (Transform)copy.components[0];
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal virtual Component Copy(GameObject to)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = to;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke(string methodName, float time) => SceneManager.Later(time, gameObject, () => SceneManager.Call(this, methodName));
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 up => new Vector3(0, 1, 0);
		public void Translate(float x, float y, float z) => position = position + new Vector3(x, y, z);
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}

	public enum KeyCode { Escape = 27, Z = 122 }

	// The host sets what is held for one frame: axes by name, keys down by name.
	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static HashSet<string> keysDown = new HashSet<string>();
		public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
		public static bool GetKeyDown(string name) => keysDown.Contains(name);
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLower());
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public enum CursorLockMode { None, Locked }

	public static class Cursor
	{
		public static CursorLockMode lockState;
		public static bool visible = true;
	}

	public static class Application
	{
		// A load empties the running scene; the host builds the scene of that name.
		public static void LoadLevel(string name)
		{
			SceneManager.Clear();
			SceneManager.loadedScene = name;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	// The running scene: the host builds it, then runs it one frame at a time.
	public static class SceneManager
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static string loadedScene;
		static List<(float due, GameObject owner, Action act)> timers = new List<(float, GameObject, Action)>();
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

		public static void Clear()
		{
			objects.Clear();
			timers.Clear();
			touching.Clear();
		}

		// A prefab is kept out of the scene, so it never runs itself.
		public static GameObject Prefab(GameObject go)
		{
			objects.Remove(go);
			return go;
		}

		internal static void Later(float seconds, GameObject owner, Action act) => timers.Add((Time.time + seconds, owner, act));

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (var behaviour in Running())
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			foreach (var behaviour in Running())
				Call(behaviour, "FixedUpdate");
			Contacts();
			foreach (var behaviour in Running())
				Call(behaviour, "Update");
			foreach (var timer in timers.ToList())
				if (timer.due <= Time.time && timers.Remove(timer) && !timer.owner.destroyed)
					timer.act();
			objects.RemoveAll(o => o.destroyed);
			Input.axes.Clear();
			Input.keysDown.Clear();
		}

		// The scripts that are running when their turn comes: a script disabled earlier in the frame misses it.
		static IEnumerable<MonoBehaviour> Running() =>
			objects.ToList().Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled);

		// Calls a method found by name, public or private, converting the arguments to its parameters.
		internal static void Call(object target, string method, params object[] args)
		{
			var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters()
					.Select((p, i) => p.ParameterType.IsInstanceOfType(args[i]) ? args[i] : Convert.ChangeType(args[i], p.ParameterType)).ToArray(), null);
		}

		// Boxes that overlap or touch are in contact, where at least one of the two has a Rigidbody2D.
		static void Contacts()
		{
			var colliders = objects.Where(o => o.activeSelf && !o.destroyed).SelectMany(o => o.components.OfType<BoxCollider2D>()).Where(c => c.enabled).ToList();
			var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (Overlap(colliders[i], colliders[j]))
						now.Add((colliders[i], colliders[j]));
			foreach (var pair in now)
				Contact(pair, touching.Contains(pair) ? "Stay" : "Enter");
			foreach (var pair in touching.Where(p => !now.Contains(p)).ToList())
				Contact(pair, "Exit");
			touching = now;
		}

		static bool Overlap(BoxCollider2D a, BoxCollider2D b)
		{
			if (a.gameObject == b.gameObject || a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null)
				return false;
			Vector3 p = a.transform.position, q = b.transform.position;
			return Math.Abs(p.x - q.x) <= (a.size.x + b.size.x) / 2 && Math.Abs(p.y - q.y) <= (a.size.y + b.size.y) / 2;
		}

		static void Contact((BoxCollider2D a, BoxCollider2D b) pair, string phase)
		{
			bool trigger = pair.a.isTrigger || pair.b.isTrigger;
			Send(pair.a, pair.b, trigger, phase);
			Send(pair.b, pair.a, trigger, phase);
		}

		static void Send(Collider2D self, Collider2D other, bool trigger, string phase)
		{
			object value = trigger ? other : new Collision2D { gameObject = other.gameObject };
			self.gameObject.SendMessage((trigger ? "OnTrigger" : "OnCollision") + phase + "2D", value, SendMessageOptions.DontRequireReceiver);
		}
	}
}
