// Stand-in for the Unity engine: components (see Object.cs).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		internal virtual Component CopyTo(GameObject owner) {
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Transform : Component {
		Vector3 place;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		/// <summary>
		/// rotation and localScale are plain fields, so changing them neither turns, scales nor
		/// moves the children, unlike Unity, where a parent's rotation and scale apply to its
		/// children; only position carries them along.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position {
			get { return place; }
			set { Move(value - place); }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		void Move(Vector3 by) {
			place = place + by;
			foreach (Transform child in children) child.Move(by);
		}

		public void Translate(float x, float y, float z, Space relativeTo) {
			Vector3 by = new Vector3(x, y, z);
			position = position + (relativeTo == Space.Self ? rotation * by : by);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo = Space.Self) {
			Quaternion turn = Quaternion.Euler(xAngle, yAngle, zAngle);
			rotation = relativeTo == Space.Self ? rotation * turn : turn * rotation;
		}

		public void LookAt(Vector3 worldPosition) {
			rotation = Quaternion.LookRotation(worldPosition - position, rotation);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		internal override Component CopyTo(GameObject owner) {
			MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
			copy.started = false;
			return copy;
		}

		public void StartCoroutine(IEnumerator routine) {
			Engine.StartCoroutine(this, routine);
		}

		public void StartCoroutine_Auto(IEnumerator routine) {
			Engine.StartCoroutine(this, routine);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.InvokeRepeating(this, methodName, time, repeatRate);
		}

		public void CancelInvoke(string methodName) {
			Engine.CancelInvoke(this, methodName);
		}
	}

	/// <summary>
	/// An axis-aligned box of the given size around the object's position.
	/// </summary>
	public class Collider : Component {
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		internal Vector3 min {
			get { return transform.position - size * 0.5f; }
		}

		internal Vector3 max {
			get { return transform.position + size * 0.5f; }
		}

		internal bool Overlaps(Collider other) {
			for (int axis = 0; axis < 3; axis++)
				if (!(min[axis] < other.max[axis] && other.min[axis] < max[axis])) return false;
			return true;
		}
	}

	/// <summary>
	/// An orthographic camera looking along +z; the screen centre is the camera's position.
	/// </summary>
	public class Camera : Component {
		public float orthographicSize = 5;

		public Ray ScreenPointToRay(Vector3 position) {
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 offset = new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, 0);
			return new Ray(transform.position + offset, new Vector3(0, 0, 1));
		}
	}

	/// <summary>
	/// A triggered state plays for <see cref="length"/> scaled seconds; after it the next state is
	/// the default one, as the controller asset would say.
	/// </summary>
	public class Animator : Component {
		public float length = 1;
		public string defaultState = "";
		double triggered = double.NegativeInfinity;

		public static int StringToHash(string name) {
			int hash = -2128831035;
			foreach (char c in name) hash = (hash ^ c) * 16777619;
			return hash;
		}

		/// <summary>
		/// The id is ignored and any trigger restarts the one timer, unlike Unity, which sets the
		/// trigger parameter that the id names.
		/// </summary>
		public void SetTrigger(int id) {
			triggered = Time.now;
		}

		public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) {
			AnimatorStateInfo info = new AnimatorStateInfo();
			if (Time.now - triggered >= length) info.nameHash = StringToHash(defaultState);
			return info;
		}
	}

	public struct AnimatorStateInfo {
		public int nameHash;
	}

	public class AudioSource : Component {
		public float pitch = 1;
		public bool isPlaying;

		/// <summary>
		/// No sound plays and isPlaying is only set to true, unlike Unity, where it turns false
		/// again when the clip ends.
		/// </summary>
		public void Play() {
			isPlaying = true;
		}
	}

	public class Texture : Object {
		public Texture(string name) {
			this.name = name;
		}
	}

	public class GUISkin : Object {
		public GUISkin(string name) {
			this.name = name;
		}
	}
}
