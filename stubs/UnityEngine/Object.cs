// Stand-in for the Unity engine (UnityEngine.dll): objects, components and script messages, plain,
// with only the members the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Copies the object with its components and children; the copy's root is named "X(Clone)".</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = source.Copy(null);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			if (copy.activeInHierarchy)
				copy.Wake();
			if (original is GameObject)
				return copy;
			return copy.components[source.components.IndexOf((Component)original)];
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		/// <summary>Takes effect at the end of the frame in which t seconds have passed.</summary>
		public static void Destroy(Object obj, float t)
		{
			Host.Destroy(obj, Time.time + t);
		}

		static bool IsNull(Object obj)
		{
			return ReferenceEquals(obj, null) || obj.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object obj)
		{
			return !IsNull(obj);
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool self = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		/// <summary>The new object joins the scene being played or built.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.Add(this);
		}

		public bool activeSelf { get { return self; } }

		public bool activeInHierarchy
		{
			get { return self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			self = value;
			if (!was && activeInHierarchy)
				Wake();
			else if (was && !activeInHierarchy)
				Sleep();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// Unlike Unity, which runs Awake and OnEnable on a script added to an active object at
			// once, this stub runs neither here; those come only from Wake.
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		public static GameObject Find(string name)
		{
			return Host.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.Objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}

		/// <summary>Calls the method on every script of this object that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A message that no script handles is ignored here, where Unity's default SendMessage
			// logs a "no receiver" error.
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
				script.Send(methodName, value);
		}

		/// <summary>Awake (once) and OnEnable on the scripts of this active object and its active children.</summary>
		internal void Wake()
		{
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
			{
				if (!script.awoken)
				{
					script.awoken = true;
					script.Send("Awake");
				}
				if (script.enabled && !script.live && !destroyed)
				{
					script.live = true;
					script.Send("OnEnable");
				}
			}
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.activeSelf)
					child.gameObject.Wake();
		}

		/// <summary>OnDisable on the live scripts of this object and its children; their coroutines stop.</summary>
		internal void Sleep()
		{
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
			{
				Host.Cancel(script, t => t.routine != null);
				if (script.live)
				{
					script.live = false;
					script.Send("OnDisable");
				}
			}
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Sleep();
		}

		/// <summary>A copy in the scene, not yet awake; events and script state start anew as in Unity.</summary>
		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag, layer = layer, self = self };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components.Skip(1))
				copy.components.Add(component.CopyTo(copy));
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return gameObject.GetComponents<T>();
		}

		internal Component CopyTo(GameObject owner)
		{
			// Fields are copied as they stand, so a reference to an object inside the original
			// still points at the original, where Unity's Instantiate would point it at the
			// matching copy.
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			for (Type type = GetType(); type != typeof(Component); type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (typeof(Delegate).IsAssignableFrom(field.FieldType))
						field.SetValue(copy, null);
			if (copy is MonoBehaviour script)
				script.awoken = script.started = script.live = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting it keeps localPosition.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				// Unity's parent setter instead keeps the world position and changes
				// localPosition.
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public class RectTransform : Component
	{
		public Vector2 anchoredPosition;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, live;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public void Invoke(string methodName, float time)
		{
			Host.Add(new Timer { owner = this, method = methodName, due = Time.time + time });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.Add(new Timer { owner = this, method = methodName, due = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Host.Cancel(this, t => t.method == methodName);
		}

		/// <summary>Runs the routine to its first yield; WaitForSeconds resumes it that much later, anything else next frame.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Timer timer = new Timer { owner = this, routine = routine };
			Host.Add(timer);
			timer.Step();
		}

		/// <summary>Starts the script's routine of that name, private ones included.</summary>
		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Method(methodName).Invoke(this, null));
		}

		public void StopCoroutine(string methodName)
		{
			Host.Cancel(this, t => t.routine != null && t.routine.GetType().Name.StartsWith("<" + methodName + ">"));
		}

		public void StopAllCoroutines()
		{
			Host.Cancel(this, t => t.routine != null);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		/// <summary>The script's method of that name, private ones included, or null.</summary>
		MethodInfo Method(string methodName)
		{
			MethodInfo method;
			if (!methods.TryGetValue((GetType(), methodName), out method))
			{
				for (Type type = GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
					method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == methodName);
				methods[(GetType(), methodName)] = method;
			}
			return method;
		}

		/// <summary>Calls the named method, private ones included, if the script has it; an exception is printed, as Unity logs it.</summary>
		internal void Send(string methodName, object value = null)
		{
			MethodInfo method = Method(methodName);
			if (method == null)
				return;
			try
			{
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Host.Error(e.InnerException);
			}
		}
	}
}
