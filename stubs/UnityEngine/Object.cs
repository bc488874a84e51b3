// Stand-in for the Unity engine's objects: GameObject, components and the transform hierarchy.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool(Object o) {
			return o != null && !o.destroyed;
		}

		public static Object Instantiate(Object original) {
			// Anything but a GameObject, a component included, is copied alone with the original's
			// field values, unlike Unity, which clones a component's whole GameObject.
			if (!(original is GameObject)) {
				Object copy = (Object)original.MemberwiseClone();
				copy.name += "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = Clone((GameObject)original, map);
			foreach (Object o in map.Values) Remap(o, map);
			clone.transform.parent = null;
			clone.name += "(Clone)";
			Engine.Awaken(clone);
			return clone;
		}

		/// <summary>
		/// Position and rotation are set after the clone is awoken, so Awake and OnEnable see the
		/// original's placement, unlike Unity, which places the clone first; a non-GameObject
		/// original throws InvalidCastException here.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = (GameObject)Instantiate(original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		static GameObject Clone(GameObject g, Dictionary<Object, Object> map) {
			GameObject c = (GameObject)g.MemberwiseClone();
			map[g] = c;
			c.kept = false;
			c.components = g.components.ConvertAll(x => {
				Component y = (Component)x.MemberwiseClone();
				map[x] = y;
				if (y is MonoBehaviour) ((MonoBehaviour)y).awoken = ((MonoBehaviour)y).started = false;
				return y;
			});
			c.transform.children = g.transform.children.ConvertAll(t => Clone(t.gameObject, map).transform);
			Engine.objects.Add(c);
			return c;
		}

		static void Remap(Object o, Dictionary<Object, Object> map) {
			for (Type t = o.GetType(); t != typeof(Object); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					Object v = f.GetValue(o) as Object;
					if (v != null && map.ContainsKey(v)) f.SetValue(o, map[v]);
				}
			}
		}

		public static void Destroy(Object o) {
			// Only GameObjects are accepted: destroying a component throws InvalidCastException
			// here, unlike Unity, which removes just that component.
			Engine.doomed.Add((GameObject)o);
		}

		public static void DontDestroyOnLoad(Object o) {
			((GameObject)o).kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object {
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type) {
			return FindObjectsOfType(type).FirstOrDefault();
		}

		public static Object[] FindObjectsOfType(Type type) {
			Component[] found = Engine.OnActiveObjects<Component>().Where(type.IsInstanceOfType).ToArray();
			Array result = Array.CreateInstance(type, found.Length);
			found.CopyTo(result, 0);
			return (Object[])result;
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true, kept;

		public GameObject(string name, params Type[] types) {
			this.name = name;
			AddComponent(typeof(Transform));
			foreach (Type t in types) AddComponent(t);
			Engine.objects.Add(this);
		}

		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>() {
			List<T> found = new List<T>();
			Collect(found);
			return found.ToArray();
		}

		void Collect<T>(List<T> found) {
			if (!activeSelf) return;
			found.AddRange(components.OfType<T>());
			foreach (Transform t in transform.children) t.gameObject.Collect(found);
		}

		/// <summary>
		/// Deactivating sends no OnDisable here, unlike Unity.
		/// </summary>
		public void SetActive(bool value) {
			activeSelf = value;
			if (value) Engine.Awaken(this);
		}

		public static GameObject Find(string name) {
			return Engine.objects.Find(g => g.name == name && g.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public bool enabled = true;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>() {
			return gameObject.GetComponentsInChildren<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;
	}

	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public Vector3 position {
			// Parent scale is not applied to positions here, unlike Unity, whose world position
			// includes the parents' scale.
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void LookAt(Vector3 target) {
			rotation = Quaternion.LookRotation(target - position);
		}

		public Vector3 TransformDirection(Vector3 direction) {
			return rotation * direction;
		}
	}
}
