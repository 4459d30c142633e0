// Stand-in for the Unity player loop, which is no Unity API: the host loads scenes through it,
// sets the touches and keys of the coming frame and runs the frames. Messages (Awake, Start,
// Update, OnClick and the rest) are found by name through reflection, as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		internal static Touch[] touches = new Touch[0];
		internal static string levelToLoad;
		internal static bool building;
		static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();

		public static Action<string> loader;

		public static void Load(string level)
		{
			foreach (GameObject go in roots.ToList())
			{
				Remove(go);
			}
			destroyed.Clear();
			building = true;
			try
			{
				loader(level);
			}
			finally
			{
				building = false;
			}
			Application.loadedLevelName = level;
			AwakeAll();
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> starting;
			while ((starting = Running().Where(b => !b.started).ToList()).Count > 0)
			{
				foreach (MonoBehaviour b in starting)
				{
					if (!b.started && b.enabled && b.gameObject.activeInHierarchy)
					{
						b.started = true;
						Call(b, "Start", null, false);
					}
				}
			}
			// Each frame calls only Start and Update. Unity also runs FixedUpdate, LateUpdate,
			// coroutines and the rest of its loop.
			foreach (MonoBehaviour b in Running())
			{
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
				{
					Call(b, "Update", null, false);
				}
			}
			foreach (GameObject go in destroyed.ToList())
			{
				Remove(go);
			}
			destroyed.Clear();
			keysDown.Clear();
			keysUp.Clear();
			touches = new Touch[0];
			if (levelToLoad != null)
			{
				string level = levelToLoad;
				levelToLoad = null;
				Load(level);
			}
		}

		public static void SetKey(KeyCode key, bool down)
		{
			(down ? keysDown : keysUp).Add(key);
		}

		public static void SetTouches(params Touch[] theTouches)
		{
			touches = theTouches;
		}

		public static IEnumerable<KeyValuePair<string, object>> Prefs()
		{
			return PlayerPrefs.values.OrderBy(p => p.Key, StringComparer.Ordinal);
		}

		static List<MonoBehaviour> Running()
		{
			return components.OfType<MonoBehaviour>().Where(b => b.enabled && b.gameObject.activeInHierarchy).ToList();
		}

		internal static IEnumerable<GameObject> Active()
		{
			return roots.ToList().SelectMany(go => go.Tree()).Where(go => go.activeInHierarchy);
		}

		internal static void Wake(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && !b.awoken && b.gameObject.activeInHierarchy)
			{
				b.awoken = true;
				Call(b, "Awake", null, false);
			}
		}

		internal static void AwakeAll()
		{
			foreach (Component c in components.ToList())
			{
				Wake(c);
			}
		}

		internal static void Repoint(Object copy, Dictionary<Object, Object> copies)
		{
			for (Type t = copy.GetType(); t != typeof(Object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(copy);
					Object target;
					if (value is Object && copies.TryGetValue((Object)value, out target))
					{
						f.SetValue(copy, target);
					}
					else if (value is Object[])
					{
						Array array = (Array)((Array)value).Clone();
						for (int i = 0; i < array.Length; i++)
						{
							Object item = (Object)array.GetValue(i);
							if (item != null && copies.TryGetValue(item, out target))
							{
								array.SetValue(target, i);
							}
						}
						f.SetValue(copy, array);
					}
				}
			}
		}

		static void Remove(GameObject go)
		{
			foreach (GameObject g in go.Tree().ToList())
			{
				foreach (Component c in g.components)
				{
					components.Remove(c);
				}
			}
			if (go.transform.parent == null)
			{
				roots.Remove(go);
			}
			else
			{
				go.transform.parent.children.Remove(go.transform);
			}
		}

		internal static void Send(IEnumerable<GameObject> objects, string methodName, object value, bool hasValue, SendMessageOptions options)
		{
			bool received = false;
			foreach (GameObject go in objects.ToList())
			{
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
				{
					received |= Call(b, methodName, value, hasValue);
				}
			}
			// A missing receiver is only logged here with Debug.Log, whereas Unity reports it as
			// an error.
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}

		static bool Call(MonoBehaviour b, string methodName, object value, bool hasValue)
		{
			string key = b.GetType().FullName + "." + methodName;
			MethodInfo[] found;
			if (!methods.TryGetValue(key, out found))
			{
				found = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(m => m.Name == methodName && m.DeclaringType.IsSubclassOf(typeof(MonoBehaviour)))
					.ToArray();
				methods[key] = found;
			}
			MethodInfo method = found.OrderBy(m => m.GetParameters().Length == (hasValue ? 1 : 0) ? 0 : 1).FirstOrDefault();
			if (method == null)
			{
				return false;
			}
			try
			{
				ParameterInfo[] parameters = method.GetParameters();
				object[] args = new object[parameters.Length];
				for (int i = 0; i < args.Length; i++)
				{
					Type type = parameters[i].ParameterType;
					if (i == 0 && hasValue && value != null)
					{
						args[i] = type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type);
					}
					else
					{
						args[i] = parameters[i].HasDefaultValue ? parameters[i].DefaultValue : (type.IsValueType ? Activator.CreateInstance(type) : null);
					}
				}
				method.Invoke(b, args);
			}
			catch (Exception e)
			{
				Exception thrown = e is TargetInvocationException ? e.InnerException : e;
				Console.WriteLine(thrown.GetType().Name + ": " + thrown.Message + " (" + b.GetType().Name + "." + methodName + ")");
			}
			return true;
		}
	}
}
