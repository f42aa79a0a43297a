// Stand-in for the Unity engine's objects, components and scene: a plain replacement that lets the
// game's scripts run without Unity, not the engine itself.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>
	/// Base of everything in a scene. A destroyed object equals null from then on.
	/// </summary>
	public class Object {
		public virtual string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool (Object o) {
			return (object)o != null && !o.destroyed;
		}

		public static bool operator == (Object a, Object b) {
			if (!a || !b) return !a && !b;
			return ReferenceEquals(a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode () {
			return base.GetHashCode();
		}

		/// <summary>
		/// Destroys at the end of the frame once t scaled seconds have passed.
		/// </summary>
		public static void Destroy (Object obj, float t = 0) {
			if (obj) Application.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		public static void DestroyImmediate (Object obj) {
			if (obj) obj.Kill();
		}

		internal virtual void Kill () {
			destroyed = true;
		}

		/// <summary>
		/// Copies a GameObject with its components, field by field, and its children.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject copy = Copy((GameObject)(Object)original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return (T)(Object)copy;
		}

		static GameObject Copy (GameObject original, Transform parent) {
			GameObject go = new GameObject(original.name);
			go.tag = original.tag;
			go.active = original.active;
			go.transform.position = original.transform.position;
			go.transform.rotation = original.transform.rotation;
			go.transform.SetParent(parent);
			foreach (Component c in original.components) {
				if (c is Transform) continue;
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = go;
				if (clone is MonoBehaviour) ((MonoBehaviour)clone).started = false;
				go.components.Add(clone);
			}
			foreach (Transform child in original.transform.children) Copy(child.gameObject, go.transform);
			return go;
		}

		public static Object FindObjectOfType (Type type) {
			Object[] found = FindObjectsOfType(type);
			return found.Length > 0 ? found[0] : null;
		}

		public static Object[] FindObjectsOfType (Type type) {
			List<Object> found = new List<Object>();
			foreach (GameObject go in Application.objects.ToArray()) {
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components) if (type.IsInstanceOfType(c)) found.Add(c);
			}
			return found.ToArray();
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal bool active = true;
		internal List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Application.objects.Add(this);
		}

		public void SetActive (bool value) {
			active = value;
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T GetComponent<T> () {
			foreach (Component c in components) if (c is T) return (T)(object)c;
			return default(T);
		}

		public T GetComponentInParent<T> () {
			for (Transform t = transform; t != null; t = t.parent) {
				T found = t.gameObject.GetComponent<T>();
				if (found != null) return found;
			}
			return default(T);
		}

		/// <summary>
		/// This object's components first, then each child's, depth first.
		/// </summary>
		public T[] GetComponentsInChildren<T> () {
			List<T> found = new List<T>();
			foreach (Component c in components) if (c is T) found.Add((T)(object)c);
			foreach (Transform child in transform.children) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return found.ToArray();
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Adds first what the type's RequireComponent attributes name and this object lacks.
		/// </summary>
		public Component AddComponent (Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				if (!components.Exists(required.type.IsInstanceOfType)) AddComponent(required.type);
			}
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public void SendMessage (string methodName, object value = null) {
			if (!Receive(methodName, value)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessageUpwards (string methodName, object value = null) {
			bool received = false;
			for (Transform t = transform; t != null; t = t.parent) received |= t.gameObject.Receive(methodName, value);
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// Calls the method, whatever its access, on each enabled MonoBehaviour of this object, or on
		/// each one for physics messages, as the engine does.
		/// </summary>
		internal bool Receive (string methodName, object value, bool physics = false) {
			bool received = false;
			foreach (Component c in components.ToArray()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b && (b.enabled || physics) && Application.Call(b, methodName, value)) received = true;
			}
			return received;
		}

		internal override void Kill () {
			base.Kill();
			foreach (Component c in components.ToArray()) c.Kill();
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Kill();
			transform.SetParent(null);
			Application.objects.Remove(this);
		}

		/// <summary>
		/// A name, or a path such as "a/b" that starts from an object with no parent.
		/// </summary>
		public static GameObject Find (string name) {
			string[] path = name.Split('/');
			foreach (GameObject go in Application.objects) {
				if (!go.activeInHierarchy || go.name != path[0] || (path.Length > 1 && go.transform.parent != null)) continue;
				Transform t = go.transform;
				for (int i = 1; i < path.Length && t != null; i++) t = t.children.Find(c => c.name == path[i] && c.gameObject.activeInHierarchy);
				if (t != null) return t.gameObject;
			}
			return null;
		}

		public static GameObject FindWithTag (string tag) {
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Application.objects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T> () {
			return gameObject.GetComponentsInChildren<T>();
		}

		internal override void Kill () {
			base.Kill();
			if (gameObject != null) gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		/// <summary>
		/// Runs the named method to its first yield now; the frame loop resumes it.
		/// </summary>
		public void StartCoroutine (string methodName, object value = null) {
			Application.Start(this, methodName, value);
		}

		public static void print (object message) {
			Debug.Log(message);
		}
	}

	/// <summary>
	/// World position and rotation only: children do not follow their parents.
	/// </summary>
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.LookRotation(value); }
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild (int index) {
			return children[index];
		}

		public void SetParent (Transform newParent) {
			if ((object)parent != null) parent.children.Remove(this);
			parent = newParent;
			if ((object)newParent != null) newParent.children.Add(this);
		}

		public void Translate (Vector3 translation) {
			position += rotation * translation;
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public Vector3 TransformDirection (Vector3 direction) {
			return rotation * direction;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public readonly Type type;

		public RequireComponent (Type type) {
			this.type = type;
		}
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) {
		}
	}
}
