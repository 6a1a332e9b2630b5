// Stand-in for the engine's object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour): the members the game's scripts call, with the engine's rules they rely on.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		string objName;
		internal bool destroyed;

		public virtual string name { get { return objName; } set { objName = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return (!a || !b) ? !a && !b : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) {
			if (obj) EngineHost.destroys.Add((obj, Time.time + t));
		}

		public static void DontDestroyOnLoad(Object obj) {
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go) go.kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
		public static T[] FindObjectsOfType<T>() where T : Object {
			return EngineHost.objects.Where(g => g.activeInHierarchy)
				.SelectMany(g => g.comps).OfType<T>().Where(c => c).ToArray();
		}

		public static T Instantiate<T>(T original) where T : Object {
			// Only a GameObject can be copied here; any other Object fails the cast and throws,
			// while the engine also instantiates components and other assets.
			Transform from = ((GameObject)(Object)original).transform;
			return Instantiate(original, from.position, from.rotation);
		}
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			return (T)(Object)GameObject.Clone((GameObject)(Object)original, position, rotation);
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> comps = new List<Component>();
		internal bool active = true, kept, asset;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			Attach(transform);
			EngineHost.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && !asset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			active = value;
			// Activation runs Awake at most once, and OnEnable and OnDisable are never called
			// here, unlike the engine.
			if (activeInHierarchy) Wake(this);
		}

		internal IEnumerable<GameObject> Children() {
			return EngineHost.objects.Where(g => ReferenceEquals(g.transform.parent, transform)).ToList();
		}

		static void Wake(GameObject g) {
			foreach (MonoBehaviour b in g.comps.OfType<MonoBehaviour>().ToList()) Wake(b);
			foreach (GameObject child in g.Children()) if (child.active) Wake(child);
		}
		static void Wake(MonoBehaviour b) {
			if (b.awoken || b.destroyed) return;
			b.awoken = true;
			EngineHost.Call(b, "Awake");
		}

		void Attach(Component c) {
			c.go = this;
			comps.Add(c);
		}

		public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type) {
			var c = (Component)Activator.CreateInstance(type);
			Attach(c);
			if (c is MonoBehaviour b && activeInHierarchy) Wake(b);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) {
			return comps.FirstOrDefault(c => type.IsInstanceOfType(c) && c);
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			if (!Deliver(methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
		}
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool any = false;
			for (Transform t = transform; t != null; t = t.parent) any |= t.gameObject.Deliver(methodName, value);
			if (!any && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessageUpwards " + methodName + " has no receiver on " + name);
		}

		bool Deliver(string methodName, object value) {
			if (!this || !activeInHierarchy) return false;
			bool any = false;
			foreach (MonoBehaviour b in comps.OfType<MonoBehaviour>().ToList()) {
				var methods = EngineHost.Methods(b.GetType(), methodName).Where(m => m.GetParameters().Length <= 1).ToList();
				if (methods.Count == 0 || !b) continue;
				any = true;
				var fit = methods.FirstOrDefault(m => m.GetParameters().Length == 0 || Accepts(m.GetParameters()[0].ParameterType, value));
				if (fit == null) {
					Debug.LogError(methodName + " on " + name + " does not take a " + (value?.GetType().Name ?? "null"));
					continue;
				}
				EngineHost.Invoke(b, fit, fit.GetParameters().Length == 0 ? null : new[] { value });
			}
			return any;
		}

		static bool Accepts(Type type, object value) {
			return value == null ? !type.IsValueType : type.IsInstanceOfType(value);
		}

		public static GameObject Find(string name) {
			return EngineHost.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy && g);
		}

		internal static GameObject Clone(GameObject src, Vector3 position, Quaternion rotation) {
			var copy = new GameObject(src.name + "(Clone)") { tag = src.tag, active = src.active };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = src.transform.localScale;
			var map = new Dictionary<object, object> { [src] = copy, [src.transform] = copy.transform };
			var pairs = new List<(Component from, Component to)>();
			// Only the root's own components are copied, not its child objects, unlike the engine,
			// which copies the whole hierarchy.
			foreach (Component c in src.comps.Where(c => c != src.transform)) {
				var made = (Component)Activator.CreateInstance(c.GetType());
				copy.Attach(made);
				map[c] = made;
				pairs.Add((c, made));
			}
			// Every instance field is copied, private and unserialized ones too, while the engine
			// copies only serialized fields.
			foreach (var (from, to) in pairs)
				for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public
							| System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly)) {
						object v = f.GetValue(from);
						if (v != null && map.TryGetValue(v, out object mapped)) v = mapped;
						else if (v is Array array) v = array.Clone();
						f.SetValue(to, v);
					}
			if (copy.activeInHierarchy) Wake(copy);
			return copy;
		}
	}

	public class Component : Object {
		internal GameObject go;
		internal bool awoken, started;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			go.SendMessage(methodName, value, options);
		}
		public void SendMessage(string methodName, SendMessageOptions options) { go.SendMessage(methodName, null, options); }
	}

	public class Transform : Component {
		/// <summary>
		/// A plain world position: moving a parent does not move its children here, unlike the
		/// engine.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent { get; set; }

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke(string methodName, float time) {
			EngineHost.invokes.Add((this, methodName, Time.time + time));
		}
		public bool IsInvoking(string methodName) {
			return EngineHost.invokes.Exists(p => p.target == this && p.method == methodName);
		}
		public void CancelInvoke(string methodName) {
			EngineHost.invokes.RemoveAll(p => p.target == this && p.method == methodName);
		}
	}
}
