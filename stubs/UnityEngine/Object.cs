// Stand-in for Unity: not Unity. Objects, game objects and components, with only what the game's
// scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			return obj != null && (go == null || !go.destroyed);
		}

		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var copies = new List<GameObject>();
			Copy(source, map, copies);
			foreach (GameObject copy in copies) {
				foreach (Component c in copy.components) {
					Remap(c, map);
					if (c is ParticleSystem particles)
						particles.born = Time.time;
				}
				copy.transform.children = copy.transform.children.Select(t => (Transform)map[t]).ToList();
			}
			copies[0].transform.parentTransform = null;
			Engine.Wake(copies.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList());
			return copies[0];
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copy = (GameObject)Instantiate(original);
			// The rotation is ignored, and because the copy has no parent its localPosition is its
			// world position; Unity applies both.
			copy.transform.localPosition = position;
			return copy;
		}

		static void Copy(GameObject source, Dictionary<object, object> map, List<GameObject> copies)
		{
			var copy = (GameObject)source.MemberwiseClone();
			map[source] = copy;
			copies.Add(copy);
			copy.components = new List<Component>();
			copy.kept = false;
			Engine.Add(copy);
			foreach (Component c in source.components) {
				var cc = (Component)c.MemberwiseClone();
				map[c] = cc;
				copy.components.Add(cc);
				if (cc is MonoBehaviour b)
					b.started = false;
			}
			copy.transform = (Transform)map[source.transform];
			foreach (Transform child in source.transform.children)
				Copy(child.gameObject, map, copies);
		}

		// Fields that point into the copied hierarchy point at the copy's counterpart.
		static void Remap(object target, Dictionary<object, object> map)
		{
			for (Type t = target.GetType(); t != typeof(object); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = f.GetValue(target);
					if (value != null && map.TryGetValue(value, out object counterpart))
						f.SetValue(target, counterpart);
				}
			}
		}

		public static void Destroy(Object obj)
		{
			// Only a whole game object can be passed here, and it is removed after the frame's
			// updates and coroutines. A component fails the cast, unlike Unity, which removes just
			// that component.
			Engine.destroyQueue.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		public Transform transform;
		public string tag = "Untagged";
		internal List<Component> components = new List<Component>();
		internal bool live, destroyed, kept;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (!Engine.makingPrefabs)
				Engine.Add(this);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(string className)
		{
			return AddComponent(typeof(Object).Assembly.GetType("UnityEngine." + className));
		}

		Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (live && c is MonoBehaviour b)
				Engine.Wake(new List<MonoBehaviour> { b });
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T GetComponentInChildren<T>() where T : class
		{
			return GetComponent<T>() ?? transform.children.Select(t => t.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
		}

		public static GameObject Find(string name)
		{
			return Engine.live.FirstOrDefault(g => g.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag no object carries gives null, with no check that the tag is defined, unlike
			// Unity, which throws for an undefined tag.
			return Engine.live.FirstOrDefault(g => g.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = parameters.Length == 0 ? null : new[] { Convert.ChangeType(value, parameters[0].ParameterType) };
			var routine = new Engine.Routine { owner = this, name = methodName, body = (IEnumerator)method.Invoke(this, args) };
			Engine.routines.Add(routine);
			Engine.Step(routine);
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Engine.Routine routine in Engine.routines)
				if (routine.owner == this && routine.name == methodName)
					routine.stopped = true;
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 position {
			// The parent's offset is added without its rotation or scale, both of which Unity
			// would apply.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public void Translate(Vector3 translation) { position += translation; }

		// Nothing in this game rotates.
		public Vector3 TransformDirection(Vector3 direction) { return direction; }
	}
}
