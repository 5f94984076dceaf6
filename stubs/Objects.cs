// Stand-in for the Unity engine (not the engine itself): its objects, components and scripts, and
// Engine, the loop that player/ drives to load a scene and step its frames. There is no hierarchy
// and nothing is drawn; see ../shared/engine-surface.md for what each member does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		
		internal virtual bool Gone => false;
		
		public static implicit operator bool(Object obj) => obj != null && !obj.Gone;
		
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = original.tag;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component part in original.components)
			{
				if (part is Transform)
					continue;
				// A shallow copy: fields that point at other objects still point at the
				// original's, where Unity remaps references inside the copied object to the copy.
				Component clone = (Component)part.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour script)
					script.started = false;
				copy.components.Add(clone);
			}
			copy.SetActive(original.activeSelf);
			if (copy.activeSelf)
				copy.Wake();
			return copy;
		}
		
		public static void Destroy(GameObject obj, float t)
		{
			Engine.destroys.Add((obj, Engine.clock + t));
		}
	}
	
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool destroyed;
		bool self = true;
		bool woke;
		
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		
		internal override bool Gone => destroyed;
		
		public bool activeSelf => self;
		
		public bool active
		{
			get => self;
			set => SetActive(value);
		}
		
		public void SetActiveRecursively(bool state)
		{
			SetActive(state);
		}
		
		/// <summary>
		/// Becoming active after the scene is built calls Awake (the first time) and OnEnable.
		/// </summary>
		public void SetActive(bool value)
		{
			if (value == self)
				return;
			// Turning an object off sends nothing here, where Unity calls OnDisable.
			self = value;
			if (value && !Engine.building)
				Wake();
		}
		
		internal void Wake()
		{
			if (!woke)
			{
				woke = true;
				Send("Awake");
			}
			Send("OnEnable");
		}
		
		internal void WakeOnLoad()
		{
			if (self && !woke)
				Wake();
		}
		
		internal void Send(string message)
		{
			foreach (Component part in components.ToArray())
				if (part is MonoBehaviour script && self && !destroyed)
					script.Send(message);
		}
		
		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		
		public T[] GetComponents<T>() where T : Component => components.FindAll(part => part is T).ConvertAll(part => (T)part).ToArray();
		
		public Component AddComponent(Type type)
		{
			Component part = (Component)Activator.CreateInstance(type);
			part.gameObject = this;
			components.Add(part);
			return part;
		}
		
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		
		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(obj => obj.self && obj.tag == tag);
	}
	
	public class Component : Object
	{
		public GameObject gameObject;
		
		internal override bool Gone => gameObject.destroyed;
		
		public Transform transform => gameObject.transform;
		
		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
		
		public Animation animation => (Animation)GetComponent(typeof(Animation));
		
		public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));
		
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}
	
	public class MonoBehaviour : Component
	{
		static Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		internal bool started;
		
		public static void print(object message)
		{
			Console.WriteLine(message);
		}
		
		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0);
		}
		
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, due = Engine.clock + time, repeat = repeatRate });
		}
		
		public void CancelInvoke(string methodName)
		{
			Engine.timers.RemoveAll(timer => timer.owner == this && timer.method == methodName);
		}
		
		/// <summary>
		/// Calls the message by name, whatever its access. As in the engine, an exception is
		/// printed and the frame goes on.
		/// </summary>
		internal void Send(string message)
		{
			if (!messages.TryGetValue((GetType(), message), out MethodInfo method))
				messages[(GetType(), message)] = method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			try
			{
				// The return value is dropped, so a Start written as an IEnumerator only creates
				// its iterator and none of its body runs, unlike Unity, which starts it as a
				// coroutine.
				method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.GetType().Name + " in " + GetType().Name + "." + message + ": " + e.Message);
			}
		}
	}
	
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		
		public Vector3 eulerAngles
		{
			get => rotation.Angles();
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}
		
		public Vector3 localEulerAngles
		{
			get => eulerAngles;
			set => eulerAngles = value;
		}
		
		public void Translate(Vector3 translation)
		{
			Translate(translation, Space.Self);
		}
		
		public void Translate(Vector3 translation, Space relativeTo)
		{
			position = position + (relativeTo == Space.World ? translation : rotation * translation);
		}
		
		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}
		
		public void Rotate(Vector3 eulers)
		{
			rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}
		
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 way = worldPosition - position;
			rotation = Quaternion.Euler(-MathF.Asin(way.y / way.magnitude) * Mathf.Rad2Deg, MathF.Atan2(way.x, way.z) * Mathf.Rad2Deg, 0);
		}
	}
	
	/// <summary>
	/// Not the engine's: what player/ needs to load a scene and step a frame. Frames are 0.02 s.
	/// </summary>
	public static class Engine
	{
		internal class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float repeat;
		}
		
		public const float frame = 0.02f;
		public static List<GameObject> objects = new List<GameObject>();
		/// <summary>player/'s build of a scene; false where it has none.</summary>
		public static Func<int, bool> build;
		public static int level;
		public static bool quit;
		internal static double clock;
		internal static List<Timer> timers = new List<Timer>();
		internal static List<(GameObject, double)> destroys = new List<(GameObject, double)>();
		internal static bool building;
		internal static int? pending;
		static double fixedTime;
		
		/// <summary>
		/// Replaces the scene with the build of that index, wakes it and runs one frame.
		/// </summary>
		public static void Load(int scene)
		{
			pending = null;
			List<GameObject> old = objects;
			objects = new List<GameObject>();
			building = true;
			bool built = build(scene);
			building = false;
			if (!built)
			{
				Console.WriteLine("scene " + scene + " is not there");
				objects = old;
				return;
			}
			level = scene;
			clock = fixedTime = 0;
			timers.Clear();
			destroys.Clear();
			GUI.drawn = default;
			foreach (GameObject obj in objects.ToArray())
				obj.WakeOnLoad();
			Step();
		}
		
		public static void Step()
		{
			double time = frame * Time.timeScale;
			clock += time;
			for (bool more = true; more; )
			{
				more = false;
				foreach (GameObject obj in objects.ToArray())
					foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour>())
						if (obj.activeSelf && !script.started)
						{
							script.started = more = true;
							script.Send("Start");
						}
			}
			for (fixedTime += time; fixedTime > frame - 1e-6; fixedTime -= frame)
				Send("FixedUpdate");
			Send("Update");
			foreach (Timer timer in timers.ToArray())
				if (clock >= timer.due - 1e-6 && timers.Contains(timer))
				{
					if (timer.repeat > 0)
						timer.due += timer.repeat;
					else
						timers.Remove(timer);
					timer.owner.Send(timer.method);
				}
			Send("LateUpdate");
			// Once a frame here; Unity calls OnGUI once per GUI event, usually several times a
			// frame.
			Send("OnGUI");
			foreach ((GameObject obj, double due) in destroys.ToArray())
				if (clock >= due - 1e-6)
				{
					destroys.Remove((obj, due));
					objects.Remove(obj);
					timers.RemoveAll(timer => timer.owner.gameObject == obj);
					obj.Send("OnDestroy");
					obj.destroyed = true;
				}
			Input.NextFrame();
			if (pending != null)
				Load(pending.Value);
		}
		
		static void Send(string message)
		{
			foreach (GameObject obj in objects.ToArray())
				foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour>())
					if (obj.activeSelf && script.started)
						script.Send(message);
		}
	}
}
