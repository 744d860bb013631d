// Stand-in for Unity's engine core (UnityEngine.Object, GameObject, Component, Behaviour, MonoBehaviour,
// WaitForSeconds): objects, components and the MonoBehaviour life cycle, driven by StandIn.Engine's frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using StandIn;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = IsNull(a), bNull = IsNull(b);
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }

		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Destroys at once in this stub: the object and its components read as null right after
		/// the call, while Unity waits until the end of the current frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (!IsNull(obj))
				obj.DestroyNow();
		}

		public static void Destroy(Object obj, float seconds)
		{
			Engine.After(seconds, null, () => Destroy(obj));
		}

		internal virtual void DestroyNow() { destroyed = true; }

		public static Object Instantiate(Object original)
		{
			GameObject prefab = original as GameObject;
			// Anything but a GameObject comes back as the same instance here, whereas Unity's
			// Instantiate clones any object.
			if (prefab == null)
				return original;
			// The copy has none of the prefab's components or children unless Engine.Prefabs
			// builds them, unlike Unity, which clones the whole hierarchy.
			GameObject copy = (Engine.Prefabs == null ? null : Engine.Prefabs(prefab.path)) ?? new GameObject(prefab.name);
			copy.name = prefab.name + "(Clone)";
			copy.path = prefab.path;
			return copy;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			GameObject go = copy as GameObject;
			if (go != null)
			{
				go.transform.position = position;
				go.transform.rotation = rotation;
			}
			return copy;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go != null)
				go.transform.root.gameObject.kept = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType(c))
							return c;
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool selfActive = true, kept, live;
		internal string path;
		readonly Transform ownTransform;

		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool live)
		{
			this.name = name;
			this.live = live;
			ownTransform = new Transform();
			Attach(ownTransform);
			if (live)
				Engine.objects.Add(this);
		}

		public Transform transform { get { return ownTransform; } }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return selfActive; } }

		public bool activeInHierarchy
		{
			get { return live && !destroyed && selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (value == selfActive)
				return;
			bool wasActive = activeInHierarchy;
			selfActive = value;
			if (wasActive != activeInHierarchy)
				ForActive(b => { if (value) b.Activated(); else b.EnabledChanged(false); });
		}

		// Runs the action on the MonoBehaviours of this object and its active descendants.
		void ForActive(Action<MonoBehaviour> action)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour)
					action((MonoBehaviour)c);
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.selfActive)
					child.gameObject.ForActive(action);
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component
		{
			T c = (T)Activator.CreateInstance(typeof(T), true);
			Attach(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && activeInHierarchy)
				b.Activated();
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T)
					return (T)(object)c;
			return default(T);
		}

		internal void Remove(Component c) { components.Remove(c); }

		/// <summary>
		/// An unknown tag gives null in this stub, unlike Unity, which throws for a tag that is not
		/// defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Engine.objects)
				if (go.tag == tag && go.activeInHierarchy)
					return go;
			return null;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		// Reaches every MonoBehaviour of an active object, private and disabled ones too, as Unity does.
		public void SendMessage(string methodName, object value)
		{
			if (!activeInHierarchy)
				return;
			// A name with no matching method passes silently here, while Unity's default options
			// log an error for a message no script receives.
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed)
					((MonoBehaviour)c).Call(methodName, value);
		}

		internal override void DestroyNow()
		{
			if (activeInHierarchy)
				ForActive(b => b.EnabledChanged(false));
			MarkDestroyed();
			transform.SetParentRaw(null);
		}

		void MarkDestroyed()
		{
			destroyed = true;
			Engine.objects.Remove(this);
			foreach (Component c in components)
				c.destroyed = true;
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.MarkDestroyed();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		internal override void DestroyNow()
		{
			MonoBehaviour b = this as MonoBehaviour;
			if (b != null)
				b.EnabledChanged(false);
			destroyed = true;
			gameObject.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				isEnabled = value;
				MonoBehaviour b = this as MonoBehaviour;
				if (b != null)
					b.EnabledChanged(value);
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal string name;
		internal MonoBehaviour owner;
		internal float resumeAt;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, running;

		// Awake once, when the object is first active; OnEnable each time the script becomes active.
		internal void Activated()
		{
			if (!awoken)
			{
				awoken = true;
				Engine.behaviours.Add(this);
				Call("Awake", null);
			}
			if (!destroyed)
				EnabledChanged(true);
		}

		internal void EnabledChanged(bool on)
		{
			bool now = on && awoken && enabled && !destroyed && gameObject.activeInHierarchy;
			if (now == running)
				return;
			running = now;
			Call(now ? "OnEnable" : "OnDisable", null);
		}

		internal bool Call(string methodName, object value)
		{
			MethodInfo method = Engine.Method(GetType(), methodName);
			if (method == null)
				return false;
			object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
			try
			{
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception e)
			{
				// As in Unity, a script's exception is logged and the frame goes on.
				Debug.Log(e.GetType().Name + ": " + e.Message + " (" + GetType().Name + "." + methodName + ")");
			}
			return true;
		}

		public void Invoke(string methodName, float time)
		{
			Engine.After(time, this, () => Call(methodName, null));
		}

		public void CancelInvoke()
		{
			Engine.timers.RemoveAll(t => t.owner == this);
		}

		public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutine(routine, null); }

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo method = Engine.Method(GetType(), methodName);
			return StartCoroutine((IEnumerator)method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null), methodName);
		}

		/// <summary>
		/// Starts even on an inactive object, and Engine.Step only pauses it while the object is
		/// inactive; Unity refuses to start a coroutine there and stops all of them on
		/// deactivation.
		/// </summary>
		Coroutine StartCoroutine(IEnumerator routine, string methodName)
		{
			Coroutine c = new Coroutine { routine = routine, name = methodName, owner = this };
			if (Engine.Resume(c))
				Engine.coroutines.Add(c);
			return c;
		}

		public void StopCoroutine(string methodName)
		{
			Engine.coroutines.RemoveAll(c => c.owner == this && c.name == methodName);
		}

		public static void print(object message) { Debug.Log(message); }
	}
}
