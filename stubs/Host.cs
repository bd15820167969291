// Stand-in for the Unity 4 player that hosts the scripts: it runs the frames (Awake and Main, Start,
// FixedUpdate, Update, invokes and coroutines, LateUpdate, OnGUI, the end-of-frame destroys) over
// the live GameObjects, and does what Unity's physics, mouse picking and input would, as a test or
// the example asks. What the GUI drew, the levels asked for, the URLs opened and the clips played are
// kept here to be read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Invoke
		{
			internal MonoBehaviour owner;
			internal string method;
			internal double next;
			internal float rate;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> fresh = new List<Component>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invoke> invokes = new List<Invoke>();
		internal static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();
		internal static double now;
		static double fixedTime;
		static int frame;

		public static IReadOnlyList<GameObject> Objects => objects;
		public static readonly List<Drawn> Drawn = new List<Drawn>();
		public static readonly List<string> Levels = new List<string>();
		public static readonly List<string> Opened = new List<string>();
		public static readonly List<AudioClip> Clips = new List<AudioClip>();

		// A prefab is an asset, not a live object of the scene: only its clones run.
		public static GameObject Prefab(GameObject go)
		{
			objects.Remove(go);
			fresh.RemoveAll(c => c.gameObject == go);
			foreach (var child in go.transform.children) Prefab(child.gameObject);
			return go;
		}

		// What physics and mouse picking deliver: OnTriggerEnter/Stay/Exit and OnCollisionEnter with
		// the other collider or collision, OnMouseEnter/Over/Exit/Down.
		public static void Deliver(GameObject target, string message, object other = null) =>
			target.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);

		public static void Hold(string button, bool held = true)
		{
			if (held) Input.buttons.Add(button);
			else Input.buttons.Remove(button);
		}

		public static void Axis(string name, float value) => Input.axes[name] = value;

		// A mouse button goes down, or a click lands on the GUI, for the next frame only.
		public static void MouseButtonDown(int button) => Input.mouseDown.Add(button);
		public static void Click(float x, float y) => GUI.click = new Vector2(x, y);

		public static void Frame(float deltaTime)
		{
			frame++;
			now += deltaTime;
			Time.deltaTime = deltaTime;
			while (fresh.Count > 0)
			{
				var awaking = fresh.OfType<MonoBehaviour>().ToArray();
				fresh.Clear();
				foreach (var b in awaking)
				{
					Call(b, "Awake");
					Call(b, "Main");
				}
			}
			foreach (var b in Live().Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			for (; fixedTime + Time.fixedDeltaTime <= now + 1e-6; fixedTime += Time.fixedDeltaTime) Each("FixedUpdate");
			Each("Update");
			foreach (var invoke in invokes.ToArray())
				for (; invoke.owner && invoke.next <= now + 1e-6; invoke.next += invoke.rate) Call(invoke.owner, invoke.method);
			foreach (var co in coroutines.ToArray())
				if (co.frame < frame && co.wake <= now + 1e-6) Step(co);
			Each("LateUpdate");
			Drawn.Clear();
			Each("OnGUI");
			GUI.click = null;
			Input.mouseDown.Clear();
			foreach (var d in destroys.ToArray())
				if (d.at <= now + 1e-6)
				{
					destroys.Remove(d);
					Kill(d.obj);
				}
		}

		static IEnumerable<MonoBehaviour> Live() =>
			objects.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToArray();

		static void Each(string message)
		{
			foreach (var b in Live())
				if (b.started && b) Call(b, message);
		}

		// Calls a message's method that takes no argument, or one that takes arg; a returned IEnumerator
		// runs as a coroutine.
		internal static bool Call(MonoBehaviour b, string message, object arg = null)
		{
			var method = b.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(m =>
				m.Name == message && (m.GetParameters().Length == 0 || m.GetParameters().Length == 1 && (arg == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(arg))));
			if (method == null) return false;
			var args = method.GetParameters().Length == 0 ? null : new[] { arg };
			if (method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine) b.StartCoroutine(routine);
			return true;
		}

		internal static void Step(Coroutine co)
		{
			if (!co.owner || !co.routine.MoveNext())
			{
				coroutines.Remove(co);
				return;
			}
			co.frame = frame;
			co.wake = co.routine.Current is WaitForSeconds w ? now + w.seconds : now;
		}

		static void Kill(Object obj)
		{
			if (obj is GameObject go)
			{
				foreach (var child in go.transform.children.ToArray()) Kill(child.gameObject);
				foreach (var c in go.components.ToArray()) Kill(c);
				go.transform.parent = null;
				objects.Remove(go);
			}
			else if (obj is Component c && c.gameObject)
			{
				c.gameObject.components.Remove(c);
				if (c is MonoBehaviour b) Call(b, "OnDestroy");
			}
			obj.destroyed = true;
		}

		// A new scene: every object is destroyed and what was kept is cleared.
		public static void Reset()
		{
			foreach (var go in objects.ToArray()) Kill(go);
			foreach (var list in new IList[] { fresh, coroutines, invokes, destroys, Drawn, Levels, Opened, Clips }) list.Clear();
			Input.buttons.Clear();
			Input.axes.Clear();
			Application.platform = RuntimePlatform.LinuxPlayer;
			now = fixedTime = 0;
		}
	}
}
