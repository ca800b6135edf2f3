// Stand-in for the Unity engine's objects: Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform and Coroutine. Objects live in the one scene that Engine keeps; a prefab is an object
// that the host has taken out of the scene with Engine.Prefab.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>Clones the object, its children and their components; the clone wakes at once.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone((GameObject)original, position, rotation);

		/// <summary>Takes the object or component away at the end of the frame.</summary>
		public static void Destroy(Object obj) => Engine.Destroy(obj);

		/// <summary>Keeps the object (or the object of the component) across level loads.</summary>
		public static void DontDestroyOnLoad(Object target) => ((target as GameObject) ?? ((Component)target).gameObject).kept = true;

		internal Object Copy() => (Object)MemberwiseClone();
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		/// <summary>A new object is in the scene, with a Transform.</summary>
		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.Add(this);
		}

		public Transform transform => (Transform)components[0];

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			Engine.Added(component);
			return component;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public AudioSource audio => GetComponent<AudioSource>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public Animation animation => GetComponent<Animation>();

		/// <summary>The first object in the scene with this name, or null.</summary>
		public static GameObject Find(string name) => Engine.Find(o => o.name == name);

		/// <summary>The first object in the scene with this tag, or null.</summary>
		public static GameObject FindWithTag(string tag) => Engine.Find(o => o.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public Renderer renderer => gameObject.renderer;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => gameObject.audio;
		public GUITexture guiTexture => gameObject.guiTexture;
		public Animation animation => gameObject.animation;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Runs the routine to its first yield now; each "yield return null" resumes it next frame.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;
	}

	/// <summary>
	/// Local position, rotation and scale under a parent: the world position is the parent's position
	/// plus the parent's rotation applied to the local position (scale is not applied).
	/// </summary>
	public sealed class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		/// <summary>Setting the parent keeps the local values.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 forward => rotation * Vector3.forward;

		/// <summary>Turns by Euler angles in degrees about the object's own axes.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
	}
}
