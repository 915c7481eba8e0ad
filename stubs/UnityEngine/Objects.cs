// Stand-in for the game engine's object model (Object, GameObject, Component, MonoBehaviour,
// Transform): plain C# that runs the scripts' messages through UnityEngine.Player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string _name = "";
		internal bool destroyed;

		public virtual string name { get { return _name; } set { _name = value; } }

		internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override string ToString() { return name; }

		public static void Destroy(Object o) { if (!ReferenceEquals(o, null)) Player.destroyQueue.Add(o); }

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? (o as Component)?.gameObject;
			if (!ReferenceEquals(go, null)) Player.kept.Add(go.transform.root.gameObject);
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).Cast<Object>().FirstOrDefault(); }

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = Player.components.Where(c => !c.destroyed && type.IsInstanceOfType(c) && c.gameObject.activeInHierarchy).ToList();
			Array array = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) array.SetValue(found[i], i);
			return (Object[])array;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> parts = new List<Component>();
		bool active = true;

		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		public string tag = "Untagged";

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			Player.objects.Add(this);
			transform = new Transform { gameObject = this, awoken = true };
			parts.Add(transform);
			Player.components.Add(transform);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
			if (activeInHierarchy) Player.AwakeAll(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null) AddComponent(need.type);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			parts.Add(c);
			Player.components.Add(c);
			if (Player.building) Player.built.Add(c);
			else if (activeInHierarchy) Player.AwakeOne(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return parts.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			var list = new List<T>();
			Collect(transform, list, true);
			return list.ToArray();
		}

		static void Collect<T>(Transform t, List<T> list, bool self) where T : Component
		{
			if (!self && !t.gameObject.activeSelf) return;
			list.AddRange(t.gameObject.parts.OfType<T>().Where(c => !c.destroyed));
			foreach (Transform child in t.children) Collect(child, list, false);
		}

		public void SendMessage(string method, object arg = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in parts.ToArray())
				received |= Player.Send(c, method, arg);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + method + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			return Player.objects.FirstOrDefault(o => !o.destroyed && o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awoken, started;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }
		public void SendMessage(string method, object arg = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			gameObject.SendMessage(method, arg, options);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string method, float seconds)
		{
			if (Player.Method(GetType(), method, 0) == null)
			{
				Debug.Log("Trying to Invoke method: " + GetType().Name + "." + method + " couldn't be called.");
				return;
			}
			Player.invokes.Add(new Player.Pending { owner = this, method = method, due = Time.time + seconds, order = Player.invokeOrder++ });
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine { owner = this, routine = routine, frame = Player.frame };
			if (Player.Step(co)) Player.coroutines.Add(co);
			return co;
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;
	}

	public class Transform : Component
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return _parent; }
			set
			{
				_parent?.children.Remove(this);
				_parent = value;
				value?.children.Add(this);
			}
		}

		public Transform root { get { return _parent == null ? this : _parent.root; } }

		public Vector3 position
		{
			// This stub ignores the parent's scale, unlike the engine, whose world position also
			// applies every parent's scale.
			get { return _parent == null ? localPosition : _parent.position + _parent.rotation * localPosition; }
			// Likewise, the setter undoes only the parent's rotation and position, not its scale.
			set { localPosition = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * (value - _parent.position); }
		}

		public Quaternion rotation
		{
			get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
			set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		/// <summary>
		/// Uses this transform's own local scale only, whereas the engine's matrix also includes
		/// every parent's scale.
		/// </summary>
		public Matrix4x4 localToWorldMatrix { get { return Matrix4x4.TRS(position, rotation, localScale); } }

		public void RotateAround(Vector3 point, Vector3 axis, float degrees)
		{
			Quaternion turn = Quaternion.AngleAxis(degrees, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		public void LookAt(Transform target)
		{
			if (target) rotation = Quaternion.LookRotation(target.position - position);
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}
}
