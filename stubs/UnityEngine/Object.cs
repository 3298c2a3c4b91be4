// Plain stand-in of the Unity engine (UnityEngine), not the engine: objects, components and
// messages, with only the members the game's scripts call, so they build and run on the .NET SDK.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// As in the engine, a destroyed object compares equal to null and tests false.
		public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return a ? (object)a == b : !b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return (object)this == other; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj, float t) {
			if (obj) Host.destroys.Add(new Host.Pending(obj, null, Time.time + t));
		}

		internal virtual void DestroyNow() { destroyed = true; }

		/// <summary>
		/// Only GameObject originals work here, and only the root's components are copied, field by
		/// field, with other references unchanged; Unity also clones the children, remaps
		/// references into the copy and runs Awake at once.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
				if (!(c is Transform))
					copy.Attach(c.Copy());
			return copy;
		}
	}

	public sealed class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			Attach(transform);
			scene.Add(this);
		}

		public void SetActive(bool value) { active = value; }

		internal void Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			Attach(c);
			return c;
		}

		public T GetComponent<T>() {
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default(T);
		}

		/// <summary>Calls the method, private or not, on each enabled behaviour that has it.</summary>
		public void SendMessage(string methodName, object value = null) {
			// A message that no behaviour handles is dropped silently here, while Unity's default
			// SendMessage logs an error when no receiver exists.
			if (!activeInHierarchy)
				return;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b && b.enabled)
					b.Call(methodName, value);
		}

		public static GameObject Find(string name) {
			return scene.Find(g => g.name == name && g.activeInHierarchy);
		}

		/// <summary>
		/// A tag that no object carries gives null here; Unity throws for a tag that is not defined
		/// in its tag list.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) {
			return scene.Find(g => g.tag == tag && g.activeInHierarchy);
		}

		internal override void DestroyNow() {
			base.DestroyNow();
			scene.Remove(this);
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.DestroyNow();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		/// <summary>The components of this object and of its active children, depth first.</summary>
		public T[] GetComponentsInChildren<T>() {
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		static void Collect<T>(Transform t, List<T> found) {
			foreach (Component c in t.gameObject.components)
				if (c is T item)
					found.Add(item);
			foreach (Transform child in t.children)
				if (child.gameObject.activeSelf)
					Collect(child, found);
		}

		internal Component Copy() {
			Component copy = (Component)MemberwiseClone();
			if (copy is MonoBehaviour b)
				b.awoken = b.started = false;
			return copy;
		}

		internal override void DestroyNow() {
			base.DestroyNow();
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;
		internal bool live { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }

		/// <summary>Calls the method by name after the given seconds of game time.</summary>
		public void Invoke(string methodName, float time) {
			Host.invokes.Add(new Host.Pending(this, methodName, Time.time + time));
		}

		public static void print(object message) { Console.WriteLine(message); }

		/// <summary>
		/// An exception from the called method leaves the frame here, whereas Unity logs a script's
		/// exception and carries on with the other scripts.
		/// </summary>
		internal void Call(string methodName, object value = null) {
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}

	public sealed class Transform : Component {
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return parentTransform; } }

		/// <summary>Keeps the world position and rotation, as the engine does by default.</summary>
		public void SetParent(Transform p) {
			Vector3 pos = position;
			Quaternion rot = rotation;
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = p;
			if (p != null)
				p.children.Add(this);
			position = pos;
			rotation = rot;
		}

		public Vector3 position {
			// The world position ignores the parent's scale here, unlike Unity, which applies it
			// to the local position.
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		/// <summary>Turns the forward axis toward the target, keeping the world up.</summary>
		public void LookAt(Transform target) {
			Vector3 d = target.position - position;
			double pitch = Math.Atan2(-d.y, Math.Sqrt(d.x * d.x + d.z * d.z)), yaw = Math.Atan2(d.x, d.z);
			rotation = Quaternion.Euler((float)(pitch * 180 / Math.PI), (float)(yaw * 180 / Math.PI), 0);
		}

		public Vector3 InverseTransformPoint(Vector3 p) { return Quaternion.Inverse(rotation) * (p - position); }
	}
}
