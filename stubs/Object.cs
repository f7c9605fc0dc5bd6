// A stand-in for Unity 4 (UnityEngine), which no registry serves: the objects of a level and their components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Only the bool conversion sees destruction. Unlike Unity, == is not overloaded here, so a
		/// destroyed object does not compare equal to null.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		// Copies a game object with its children and components, as a new object of the level.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here. Unity can also instantiate a component
			// together with its object, but here that cast throws.
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Awaken();
			return copy;
		}

		/// <summary>
		/// A component passed here fails the cast, whereas Unity keeps the component's game object.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isPrefab;
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, false)
		{
		}

		internal GameObject(string name, bool prefab)
		{
			this.name = name;
			isPrefab = prefab;
			transform = new Transform();
			Attach(transform);
			PlayerLoop.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		// In the level: neither destroyed nor part of a prefab.
		internal bool InLevel { get { return !destroyed && !Root.isPrefab; } }
		internal GameObject Root { get { return transform.parent == null ? this : transform.parent.gameObject.Root; } }

		public void SetActive(bool value)
		{
			active = value;
			if (!value)
				PlayerLoop.StopCoroutinesOfInactive();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type, true);
			Attach(component);
			if (InLevel)
				PlayerLoop.Call(component, "Awake");
			return component;
		}

		void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour)
				PlayerLoop.behaviours.Add((MonoBehaviour)component);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component component in components)
				if (type.IsInstanceOfType(component))
					return component;
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		// The components of this object and of its children, active objects only.
		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			if (activeInHierarchy)
				Collect(type, found);
			return found.ToArray();
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return Array.ConvertAll(GetComponentsInChildren(typeof(T)), c => (T)c);
		}

		void Collect(Type type, List<Component> found)
		{
			foreach (Component component in components)
				if (type.IsInstanceOfType(component))
					found.Add(component);
			foreach (Transform child in transform.children)
				if (child.gameObject.active)
					child.gameObject.Collect(type, found);
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		// An active object of the level by name, or by a path of names ("LinePlayer/FrontalI").
		public static GameObject Find(string path)
		{
			string[] names = path.Split('/');
			foreach (GameObject go in PlayerLoop.objects)
				if (go.InLevel && go.activeInHierarchy && go.Matches(names, names.Length - 1))
					return go;
			return null;
		}

		bool Matches(string[] names, int i)
		{
			if (name != names[i])
				return false;
			if (i == 0)
				return true;
			return transform.parent != null && transform.parent.gameObject.Matches(names, i - 1);
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name, false);
			copy.tag = tag;
			copy.active = active;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components)
				if (component != transform)
					copy.Attach(component.Clone());
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Copy(copy.transform);
			return copy;
		}

		internal void Awaken()
		{
			foreach (Component component in components.ToArray())
				PlayerLoop.Call(component, "Awake");
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Awaken();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component[] GetComponentsInChildren(Type type) { return gameObject.GetComponentsInChildren(type); }
		public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }

		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
		public Renderer renderer { get { return gameObject.renderer; } }

		internal virtual Component Clone()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override Component Clone()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Clone();
			copy.started = false;
			return copy;
		}

		// Runs the routine to its first yield at once; the player loop resumes it on game time.
		public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			return PlayerLoop.Run(new Coroutine(this, routine));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	// Position and rotation are kept as a translation from the parent and Euler angles: there is no renderer.
	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			// Only the parent's position is added. Unlike Unity, the parent's rotation and scale
			// do not move the child.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		// Keeps the world position, as Unity does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = world;
			}
		}

		public Transform FindChild(string name)
		{
			foreach (Transform child in children)
				if (child.name == name)
					return child;
			return null;
		}

		public void Rotate(float x, float y, float z)
		{
			// Adds to the stored Euler angles, whereas Unity composes rotations about the local
			// axes, so turns on several axes can differ.
			rotation = Quaternion.Euler(rotation.eulerAngles.x + x, rotation.eulerAngles.y + y, rotation.eulerAngles.z + z);
		}

		public void Translate(Vector3 translation)
		{
			// Moves along the parent's axes, whereas Unity's default moves along the object's own
			// rotated axes.
			localPosition = localPosition + translation;
		}
	}
}
