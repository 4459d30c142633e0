// Stand-in for the Unity engine's objects, game objects and components: a plain scene graph in
// memory, with no renderer, physics, sound or device behind it. Engine.cs drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1,
	}

	public class Object
	{
		public virtual string name { get; set; }

		public static void Destroy(Object obj)
		{
			// Only game objects are destroyed, at the end of the frame. Destroying a component
			// does nothing here, whereas Unity removes it.
			GameObject go = obj as GameObject;
			if (go != null && !Engine.destroyed.Contains(go))
			{
				Engine.destroyed.Add(go);
			}
		}

		public static Object Instantiate(Object original)
		{
			Transform source = original is GameObject ? ((GameObject)original).transform : ((Component)original).transform;
			return Instantiate(original, source.localPosition, source.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is GameObject ? (GameObject)original : ((Component)original).gameObject;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			bool building = Engine.building;
			Engine.building = true;
			GameObject copy = source.Copy(null, copies);
			foreach (Object c in copies.Values)
			{
				if (c is Component && !(c is Transform))
				{
					Engine.Repoint(c, copies);
				}
			}
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.rotation = rotation;
			Engine.building = building;
			if (!building)
			{
				Engine.AwakeAll();
			}
			return copies[original];
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.roots.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// No OnEnable or OnDisable is sent, unlike Unity. Activation only runs Awake for
			// components not yet awoken.
			active = value;
			if (value)
			{
				Engine.AwakeAll();
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.go = this;
			components.Add(c);
			Engine.components.Add(c);
			if (!Engine.building)
			{
				Engine.Wake(c);
			}
			return c;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public void SendMessage(string methodName)
		{
			Engine.Send(new[] { this }, methodName, null, false, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			Engine.Send(new[] { this }, methodName, value, true, options);
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			Engine.Send(Tree(), methodName, null, false, options);
		}

		public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
		{
			Engine.Send(Tree(), methodName, value, true, options);
		}

		public static GameObject Find(string name)
		{
			// Only an exact name matches here. Unity also reads a name containing slashes as a
			// path.
			return Engine.Active().FirstOrDefault(go => go.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.Active().FirstOrDefault(go => go.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Active().Where(go => go.tag == tag).ToArray();
		}

		internal IEnumerable<GameObject> Tree()
		{
			yield return this;
			foreach (Transform child in transform.children.ToList())
			{
				foreach (GameObject go in child.gameObject.Tree())
				{
					yield return go;
				}
			}
		}

		internal GameObject Copy(Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.active = active;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			copies[this] = copy;
			copies[transform] = copy.transform;
			foreach (Component c in components.Where(c => !(c is Transform)))
			{
				copies[c] = c.CopyTo(copy);
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Copy(copy.transform, copies);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get { return go; } }

		public Transform transform { get { return go.transform; } }

		public override string name { get { return go.name; } set { go.name = value; } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>()
		{
			return go.GetComponent<T>();
		}

		internal Component CopyTo(GameObject copy)
		{
			Component c = (Component)MemberwiseClone();
			c.go = copy;
			c.awoken = false;
			c.started = false;
			copy.components.Add(c);
			Engine.components.Add(c);
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform == null)
				{
					Engine.roots.Remove(gameObject);
				}
				else
				{
					parentTransform.children.Remove(this);
				}
				// The local position is kept, so the world position changes. Unity's parent setter
				// keeps the world position instead.
				parentTransform = value;
				if (value == null)
				{
					Engine.roots.Add(gameObject);
				}
				else
				{
					value.children.Add(this);
				}
			}
		}

		public Vector3 position
		{
			// Adds local positions up the parent chain and ignores rotation and scale, unlike
			// Unity. This stub also has no setter.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
		}

		public Transform FindChild(string name)
		{
			return children.FirstOrDefault(t => t.name == name);
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToList().GetEnumerator();
		}
	}
}
