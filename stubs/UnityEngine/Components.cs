// Stand-in for the Unity engine's physics, navigation, animation, light, audio and UI components.
using System;

namespace UnityEngine {
	public class Collider : Component {
		public bool isTrigger;
		public float radius = 0.5f;
	}

	public class Collision {
		public GameObject gameObject;
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		/// <summary>
		/// Every collider counts as a sphere of its radius about its position; Unity tests each
		/// collider's real shape.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			hitInfo = default;
			float nearest = float.MaxValue;
			Vector3 way = direction.normalized;
			foreach (var c in Engine.All<Collider>()) {
				Vector3 toCentre = c.transform.position - origin;
				float along = Vector3.Dot(toCentre, way), miss = Vector3.Dot(toCentre, toCentre) - along * along - c.radius * c.radius;
				if (toCentre.magnitude <= c.radius || along < 0 || miss > 0) continue;
				float distance = along - (float)Math.Sqrt(-miss);
				if (distance < nearest) { nearest = distance; hitInfo.collider = c; }
			}
			return hitInfo.collider != null;
		}
	}

	public class NavMeshAgent : Behaviour {
		Vector3? goal;
		public float speed = 3.5f;
		public bool autoBraking = true;
		// A new destination's path is worked out at the agent's next walk; until then it reads 0 left.
		public bool pathPending { get; private set; }
		public Vector3 destination { get => goal ?? transform.position; set { goal = value; pathPending = true; } }
		public float remainingDistance => pathPending ? 0 : (destination - transform.position).magnitude;

		/// <summary>
		/// Walks straight to the destination at full speed, while Unity's agent follows a navmesh
		/// path and accelerates.
		/// </summary>
		internal void Walk() {
			pathPending = false;
			Vector3 way = destination - transform.position;
			float step = speed * Time.deltaTime;
			if (way.magnitude == 0) return;
			transform.rotation = new Quaternion(way);
			transform.position = way.magnitude <= step ? destination : transform.position + way.normalized * step;
		}
	}

	public class Animation : Behaviour {
		string playing;
		public void Play(string animation) => playing = animation;
		public bool IsPlaying(string name) => playing == name;
	}

	public class Light : Behaviour { }

	public class AudioSource : Behaviour { }

	public class AudioClip : Object { }

	public class MeshRenderer : Component {
		public bool enabled = true;
	}

	public class Rigidbody : Component {
		public bool isKinematic;
	}
}

namespace UnityEngine.UI {
	public class Button : Behaviour { }

	public class Slider : Behaviour { }
}

namespace UnityEngine.SceneManagement { }
