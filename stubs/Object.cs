// Stand-in for the Unity 4 engine's object model (UnityEngine): Object, GameObject, Component,
// Transform, Behaviour and MonoBehaviour, with only the members that the scripts and their tests
// call. A destroyed Object equals null and is false, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) => o != null;
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object u ? this == u : o is null && destroyed;
		public override int GetHashCode() => base.GetHashCode();

		protected internal virtual Object Clone() => (Object)MemberwiseClone();

		public static Object Instantiate(Object original) => original.Clone();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var clone = original.Clone();
			var t = clone is GameObject go ? go.transform : ((Component)clone).transform;
			t.position = position;
			t.rotation = rotation;
			return clone;
		}

		/// <summary>
		/// Nothing is removed here; the object and its due time, Host.now + t, are only added to
		/// Host.destroys.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) => Host.destroys.Add((obj, Host.now + t));
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name = "GameObject", params Type[] components)
		{
			this.name = name;
			transform = (Transform)Add(new Transform());
			Host.objects.Add(this);
			foreach (var type in components) AddComponent(type);
		}

		Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			Host.fresh.Add(c);
			return c;
		}

		public Component AddComponent(Type type) => Add((Component)Activator.CreateInstance(type));
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public Component GetComponentInChildren(Type type) =>
			GetComponent(type) ?? transform.children.Select(t => t.gameObject.GetComponentInChildren(type)).FirstOrDefault(c => c != null);

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (var b in components.OfType<MonoBehaviour>().ToArray()) received |= Host.Call(b, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public Renderer renderer => GetComponent<Renderer>();
		public Light light => GetComponent<Light>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Camera camera => GetComponent<Camera>();
		public Animation animation => GetComponent<Animation>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public GUIText guiText => GetComponent<GUIText>();

		protected internal override Object Clone()
		{
			// The clone keeps the same name, where Unity adds "(Clone)" to it.
			var go = new GameObject(name) { tag = tag };
			go.transform.localPosition = transform.localPosition;
			go.transform.localRotation = transform.localRotation;
			go.transform.localScale = transform.localScale;
			foreach (var c in components.Where(c => !(c is Transform)))
			{
				// A shallow copy: a field that pointed at another object in the copied hierarchy
				// still points there, where Unity repoints it at the matching clone. Only
				// gameObject is set anew, by Add.
				var copy = (Component)c.MemberwiseCopy();
				copy.started = false;
				go.Add(copy);
			}
			foreach (var child in transform.children)
			{
				var t = ((GameObject)child.gameObject.Clone()).transform;
				t.parent = go.transform;
				t.localPosition = child.localPosition;
				t.localRotation = child.localRotation;
			}
			return go;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;
		internal object MemberwiseCopy() => MemberwiseClone();

		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		// Given a component, Instantiate clones its GameObject and returns the clone's matching component.
		protected internal override Object Clone() => ((GameObject)gameObject.Clone()).components[gameObject.components.IndexOf(this)];

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(string type) => gameObject.GetComponent(type);
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => gameObject.SendMessage(methodName, value, options);

		public Rigidbody rigidbody => gameObject.rigidbody;
		public Collider collider => gameObject.collider;
		public Renderer renderer => gameObject.renderer;
		public Light light => gameObject.light;
		public AudioSource audio => gameObject.audio;
		public Camera camera => gameObject.camera;
		public Animation animation => gameObject.animation;
		public GUITexture guiTexture => gameObject.guiTexture;
		public GUIText guiText => gameObject.guiText;
	}

	// Local position and rotation are kept against the parent; scale does not reach the children.
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
			set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion rotation
		{
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
		public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
		public Transform GetChild(int index) => children[index];
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public sealed class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal double wake;
		internal int frame;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine { routine = routine, owner = this };
			Host.coroutines.Add(co);
			Host.Step(co);
			return co;
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Host.invokes.Add(new Host.Invoke { owner = this, method = methodName, next = Host.now + time, rate = repeatRate });
	}

	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored, so AddComponent adds nothing more; Unity also adds the required
		/// component.
		/// </summary>
		public RequireComponent(Type type) { }
	}
}
