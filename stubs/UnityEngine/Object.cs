// Stand-in for the Unity 4 engine (UnityEngine): objects, game objects, components and behaviours,
// as the scripts call them. The scene is the list of live game objects; Host runs it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object obj) {
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		public static bool operator ==(Object a, Object b) {
			return a ? ReferenceEquals(a, b) : !b;
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}

		/// <summary>
		/// Only a GameObject can be cloned here, and its children are not copied; Unity also clones
		/// components and copies child objects.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = ((GameObject)original).Copy();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj, float t = 0) {
			Host.Later(t, null, obj.DestroyNow);
		}

		/// <summary>
		/// Inactive objects and disabled components are found here too; Unity returns only active
		/// ones.
		/// </summary>
		public static T FindObjectOfType<T>() where T : Object {
			return GameObject.All<T>().FirstOrDefault();
		}

		internal virtual void DestroyNow() {
			destroyed = true;
		}
	}

	public sealed class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
			transform = AddComponent<Transform>();
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (!transform.parent || transform.parent.gameObject.activeInHierarchy); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public static GameObject Find(string name) {
			return scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		internal static IEnumerable<T> All<T>() {
			return scene.SelectMany(g => g.components).OfType<T>();
		}

		public void SetActive(bool value) {
			if (value == active)
				return;
			active = value;
			SendMessage(value ? "OnEnable" : "OnDisable");
		}

		/// <summary>
		/// Awake runs at once even on an inactive object here; Unity defers Awake until the object
		/// is active.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			component.Call("Awake");
			if (active)
				component.Call("OnEnable");
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// A message no component handles is skipped silently here; Unity's default options log an
		/// error for it.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (Component component in components.ToList())
				component.Call(methodName, value);
		}

		internal GameObject Copy() {
			GameObject copy = new GameObject(name + "(Clone)");
			copy.tag = tag;
			copy.active = active;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components.Skip(1))
				component.CopyTo(copy);
			return copy;
		}

		internal override void DestroyNow() {
			foreach (Transform child in transform.children)
				child.gameObject.DestroyNow();
			foreach (Component component in components)
				component.destroyed = true;
			destroyed = true;
			scene.Remove(this);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal void Call(string methodName, object value = null) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = null;
			if (parameters.Length > 0) {
				Type type = parameters[0].ParameterType;
				args = new object[] { type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type) };
			}
			method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal void CopyTo(GameObject target) {
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = target;
			target.components.Add(copy);
		}

		internal override void DestroyNow() {
			destroyed = true;
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke(string methodName, float time) {
			Host.Later(time, this, delegate { Call(methodName); }, methodName);
		}

		public void CancelInvoke() {
			Host.timers.RemoveAll(t => t.owner == this && t.invoke != null);
		}

		/// <summary>
		/// Any yield other than WaitForSeconds waits no time here, so the next step may run in the
		/// same frame; Unity waits at least one frame.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) {
			if (!routine.MoveNext())
				return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			Host.Later(wait == null ? 0 : wait.seconds, this, delegate { StartCoroutine(routine); });
		}

		public static void print(object message) {
			Debug.Log(message);
		}
	}

	public class Transform : Component, IEnumerable {
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;

		public Vector3 position {
			get { return parent ? parent.position + localPosition : localPosition; }
			set { localPosition = parent ? value - parent.position : value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation.eulerAngles = value; }
		}

		public Transform parent {
			get { return parentTransform; }
			// Keeps localPosition, so the world position moves, and null throws; Unity keeps the
			// world position and accepts null to unparent.
			set { parentTransform = value; value.children.Add(this); }
		}

		public IEnumerator GetEnumerator() {
			return children.GetEnumerator();
		}
	}
}
