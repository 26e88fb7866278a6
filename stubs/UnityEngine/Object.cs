// Stand-in for the engine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour, Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }
		internal virtual bool gone { get { return false; } }

		// As in the engine, a destroyed object equals null.
		public static bool operator ==(Object a, Object b) {
			bool aNull = ReferenceEquals(a, null) || a.gone, bNull = ReferenceEquals(b, null) || b.gone;
			return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		static GameObject Owner(Object obj) {
			return obj is Component ? ((Component)obj).gameObject : (GameObject)obj;
		}

		/// <summary>
		/// Destroying a component here removes its whole GameObject, unlike Unity, which removes
		/// only that component.
		/// </summary>
		public static void Destroy(Object obj) { Host.Destroy(Owner(obj)); }

		public static void DontDestroyOnLoad(Object obj) { Owner(obj).kept = true; }

		/// <summary>
		/// Only GameObjects can be cloned here; a component fails the cast, whereas Unity clones
		/// its GameObject and returns the copy's component.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			return Host.Clone((GameObject)original, position, rotation);
		}

		public static Object[] FindObjectsOfType(Type type) {
			// Only components are searched, so typeof(GameObject) gives an empty array, unlike
			// Unity.
			return Host.Live<Component>().Where(type.IsInstanceOfType).ToArray();
		}

		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }

		internal Object Copy() { return (Object)MemberwiseClone(); }
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool destroyed, prefab, kept;
		public string tag = "Untagged";
		public Transform transform;
		internal override bool gone { get { return destroyed; } }

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Host.objects.Add(this);
		}

		internal void Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			Host.Added(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public static GameObject Find(string name) {
			return Host.objects.FirstOrDefault(go => !go.destroyed && go.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		internal bool started;
		internal override bool gone { get { return gameObject.destroyed; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public Camera camera { get { return gameObject.camera; } }
		public AudioSource audio { get { return gameObject.audio; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() where T : Component { return gameObject.GetComponents<T>(); }

		public T GetComponentInParent<T>() where T : Component {
			for (Transform t = transform; !ReferenceEquals(t, null); t = t.up) {
				T c = t.gameObject.GetComponent<T>();
				if (!ReferenceEquals(c, null)) return c;
			}
			return null;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartRoutine(this, routine, null); }

		public Coroutine StartCoroutine(string methodName) {
			IEnumerator routine = (IEnumerator)Host.Method(GetType(), methodName).Invoke(this, null);
			return Host.StartRoutine(this, routine, methodName);
		}

		public void StopCoroutine(string methodName) { Host.StopRoutine(this, methodName); }
	}

	public class Transform : Component {
		internal Vector3 local;
		internal Transform up;
		internal List<Transform> children = new List<Transform>();
		public Quaternion rotation = Quaternion.identity;

		public Transform parent {
			get { return up; }
			set {
				Vector3 p = position;
				if (!ReferenceEquals(up, null)) up.children.Remove(this);
				up = value;
				if (!ReferenceEquals(up, null)) up.children.Add(this);
				position = p;
			}
		}

		public Vector3 position {
			// Positions add the parents' offsets and ignore rotation, unlike Unity, where a
			// parent's rotation and scale also apply.
			get { return ReferenceEquals(up, null) ? local : up.position + local; }
			set { local = ReferenceEquals(up, null) ? value : value - up.position; }
		}

		/// <summary>
		/// Moves in world space, whereas Unity's default Translate moves along the object's own
		/// rotated axes.
		/// </summary>
		public void Translate(Vector3 translation) { position = position + translation; }
	}
}
