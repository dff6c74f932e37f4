// Stand-in for the Unity engine (namespace UnityEngine), not the engine itself: only the members
// that the game's scripts call, and what the example host needs to drive them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be copied here; any other Object fails the cast, unlike Unity,
			// which also clones components.
			GameObject copy = ((GameObject)original).Copy();
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj) {
			Engine.Destroy((GameObject)obj);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool active = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Add(this);
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		internal bool live {
			get { return inScene && active && (transform.parent == null || transform.parent.gameObject.live); }
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name) {
			return Engine.Live().FirstOrDefault(o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			// A tag that is not defined gives null here, and an empty array in the method below,
			// unlike Unity, which throws in both.
			return Engine.Live().FirstOrDefault(o => o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.Live().Where(o => o.tag == tag).ToArray();
		}

		internal GameObject Copy() {
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.active = active;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components)
				if (component != transform) copy.components.Add(component.CopyTo(copy));
			foreach (Transform child in transform.children) child.gameObject.Copy().transform.parent = copy.transform;
			return copy;
		}
	}
}
