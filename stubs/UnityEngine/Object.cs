// Stand-in for the Unity engine: objects, components, the hierarchy and the lifecycle messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		// A destroyed object, and a component that no GameObject holds, compare as null.
		internal virtual bool Alive()
		{
			return !destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || !a.Alive();
			bool bNull = ReferenceEquals(b, null) || !b.Alive();
			return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null;
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static GameObject Instantiate(GameObject original)
		{
			return original.Clone(null);
		}

		/// <summary>
		/// Destruction takes effect at once here, unlike Unity, which destroys the object at the
		/// end of the current frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				go.transform.SetParent(null);
				go.Remove();
			}
			else
			{
				Component component = (Component)obj;
				component.gameObject.components.Remove(component);
				Engine.StopCoroutines(component);
				obj.destroyed = true;
			}
		}

		public static void DestroyImmediate(Object obj)
		{
			Destroy(obj);
		}

		/// <summary>
		/// An empty body: Engine.Clear still removes the object, while in Unity it would survive
		/// the next scene load.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		bool active = true;

		/// <summary>
		/// Any string can be set here; Unity throws when a tag is set that the project does not
		/// define.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			all.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		// Awake and OnEnable, or OnDisable, for every object whose activity in the hierarchy changes.
		public void SetActive(bool value)
		{
			if (value == active)
			{
				return;
			}
			List<GameObject> tree = Tree();
			List<bool> was = tree.Select(o => o.activeInHierarchy).ToList();
			active = value;
			for (int i = 0; i < tree.Count; i++)
			{
				if (tree[i].activeInHierarchy == was[i])
				{
					continue;
				}
				foreach (Behaviour behaviour in tree[i].components.OfType<Behaviour>().ToList())
				{
					if (value)
					{
						behaviour.Wake();
					}
					else
					{
						if (behaviour.awoken && behaviour.enabled)
						{
							behaviour.Message("OnDisable");
						}
						Engine.StopCoroutines(behaviour);
					}
				}
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (!components.Any(c => required.type.IsInstanceOfType(c)))
				{
					AddComponent(required.type);
				}
			}
			Component component = (Component)Activator.CreateInstance(type);
			Attach(component);
			Behaviour behaviour = component as Behaviour;
			if (behaviour != null && activeInHierarchy)
			{
				behaviour.Wake();
			}
			return component;
		}

		void Attach(Component component)
		{
			component.gameObject = this;
			component.destroyed = false;
			Behaviour behaviour = component as Behaviour;
			if (behaviour != null)
			{
				behaviour.awoken = false;
				behaviour.started = false;
			}
			components.Add(component);
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInChildren<T>()
		{
			return InChildren<T>().FirstOrDefault();
		}

		// The object and its children, active ones only.
		internal IEnumerable<T> InChildren<T>()
		{
			if (!activeInHierarchy)
			{
				yield break;
			}
			foreach (T component in components.OfType<T>().ToList())
			{
				yield return component;
			}
			foreach (Transform child in transform.children.ToList())
			{
				foreach (T component in child.gameObject.InChildren<T>())
				{
					yield return component;
				}
			}
		}

		internal List<GameObject> Tree()
		{
			List<GameObject> tree = new List<GameObject> { this };
			foreach (Transform child in transform.children)
			{
				tree.AddRange(child.gameObject.Tree());
			}
			return tree;
		}

		internal void Remove()
		{
			foreach (GameObject go in Tree())
			{
				foreach (Component component in go.components)
				{
					Engine.StopCoroutines(component);
					component.destroyed = true;
				}
				go.destroyed = true;
				all.Remove(go);
			}
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
			copy.active = false;
			copy.tag = tag;
			copy.layer = layer;
			copy.transform.SetParent(parent);
			copy.transform.localPosition = parent == null ? transform.position : transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			foreach (Component component in components)
			{
				if (!(component is Transform))
				{
					copy.Attach(component.Copy());
				}
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Clone(copy.transform);
			}
			copy.SetActive(active);
			return copy;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return all.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}

		public static GameObject Find(string name)
		{
			return all.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>
		/// With no matching method nothing happens here, whereas Unity's SendMessage by default
		/// logs an error that no receiver was found.
		/// </summary>
		public void SendMessage(string methodName)
		{
			Send(methodName, new object[0]);
		}

		public void SendMessage(string methodName, object value)
		{
			Send(methodName, new object[] { value });
		}

		void Send(string methodName, object[] args)
		{
			foreach (Component component in components.ToList())
			{
				component.Message(methodName, args);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal override bool Alive()
		{
			return !destroyed && !ReferenceEquals(gameObject, null) && !gameObject.destroyed;
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public bool CompareTag(string tag)
		{
			return gameObject.tag == tag;
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>()
		{
			return gameObject.components.OfType<T>().ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return gameObject.InChildren<T>().ToArray();
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null)
				{
					return found;
				}
			}
			return default(T);
		}

		/// <summary>
		/// A shallow field copy: references to objects in the original's hierarchy keep pointing
		/// there, unlike Unity's Instantiate, which points them at the matching clones.
		/// </summary>
		internal Component Copy()
		{
			return (Component)MemberwiseClone();
		}

		// Calls the method of that name, private ones too, in the overload that takes the arguments.
		internal void Message(string methodName, params object[] args)
		{
			for (Type type = GetType(); type != null; type = type.BaseType)
			{
				foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				{
					ParameterInfo[] parameters = method.GetParameters();
					if (method.Name == methodName && parameters.Length == args.Length
						&& (args.Length == 0 || parameters[0].ParameterType.IsInstanceOfType(args[0])))
					{
						method.Invoke(this, args);
						return;
					}
				}
			}
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken;
		internal bool started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (value == isEnabled)
				{
					return;
				}
				isEnabled = value;
				if (awoken && gameObject.activeInHierarchy)
				{
					Message(value ? "OnEnable" : "OnDisable");
				}
			}
		}

		internal void Wake()
		{
			if (!awoken)
			{
				awoken = true;
				Message("Awake");
			}
			if (isEnabled && Alive())
			{
				Message("OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Returns nothing here; Unity's StartCoroutine returns a Coroutine that StopCoroutine can
		/// take.
		/// </summary>
		public void StartCoroutine(System.Collections.IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		// Keeps the world position, as Unity does.
		public void SetParent(Transform newParent)
		{
			Vector3 world = position;
			if (!ReferenceEquals(parentTransform, null))
			{
				parentTransform.children.Remove(this);
			}
			parentTransform = newParent;
			if (!ReferenceEquals(newParent, null))
			{
				newParent.children.Add(this);
			}
			position = world;
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		// No rotation or scale: the world position adds the parents' positions.
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		// Rotations are kept as they are set and are not composed with the parents'.
		public Quaternion rotation
		{
			get { return localRotation; }
			set { localRotation = value; }
		}

		public Vector3 eulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}
	}
}
