// Stand-in for the Unity engine's objects: GameObject, its components, Transform, Vector3 and Quaternion.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		public static void Destroy(Object obj, float t = 0) {
			// Only GameObjects are queued here, and no OnDisable or OnDestroy is sent; Unity's
			// Destroy also removes a component passed to it.
			if (obj is GameObject g) Engine.doomed.Add((g, Time.time + t));
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Only the source's own components are copied, each shallowly, and its children are
			// not, while Unity clones the whole hierarchy.
			foreach (var c in source.comps) copy.Add(c.Copy());
			return copy;
		}
	}

	public class GameObject : Object {
		internal List<Component> comps = new List<Component>();
		internal bool gone;
		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => !gone && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.scene.Add(this);
		}

		public void SetActive(bool value) {
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy) Enable();
		}

		void Enable() {
			foreach (var b in comps.OfType<MonoBehaviour>().ToArray()) if (b.enabled) Engine.Send(b, "OnEnable");
			foreach (var child in transform.children.ToArray()) if (child.gameObject.activeSelf) child.gameObject.Enable();
		}

		internal void Gone() {
			gone = true;
			Engine.scene.Remove(this);
			foreach (var child in transform.children) child.gameObject.Gone();
		}

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

		internal Component Add(Component c) {
			c.gameObject = this;
			comps.Add(c);
			if (c is MonoBehaviour b) {
				b.started = false;
				if (b.enabled && activeInHierarchy) Engine.Send(b, "OnEnable");
			}
			return c;
		}

		public T GetComponent<T>() => comps.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.activeInHierarchy && g.name == name);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		internal Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine(IEnumerator routine) {
			var r = new Engine.Routine { owner = this, steps = routine };
			Engine.routines.Add(r);
			Engine.Step(r);
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();
		Vector3 local;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent { get; private set; }
		public Vector3 position {
			// A parent adds only its position here; Unity also applies the parent's rotation and
			// scale.
			get => parent == null ? local : parent.position + local;
			set => local = parent == null ? value : value - parent.position;
		}
		public Vector3 forward => rotation.forward;
		public int childCount => children.Count;
		public Transform root => parent == null ? this : parent.root;
		public Transform GetChild(int index) => children[index];

		public void SetParent(Transform p) {
			var at = position;
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
			position = at;
		}

		public void LookAt(Vector3 worldPosition) => rotation = new Quaternion(worldPosition - position);

		public void Translate(float x, float y, float z) {
			Vector3 f = forward, right = Vector3.Cross(new Vector3(0, 1, 0), f).normalized, up = Vector3.Cross(f, right);
			position = position + right * x + up * y + f * z;
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : this;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	// Keeps only the way it faces: the scripts look, walk and shoot along it.
	public struct Quaternion {
		internal Vector3 forward;
		internal Quaternion(Vector3 forward) => this.forward = forward.normalized;
		public static Quaternion identity => new Quaternion(new Vector3(0, 0, 1));
	}
}
