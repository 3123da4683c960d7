// Stand-in for the Unity engine: the members the scripts call, and Engine.RunFrame, its player loop.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum BlendWeights { OneBone = 1, TwoBones = 2, FourBones = 4 }

public struct Vector3
{
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion { }

public class Object
{
	public string name;

	// Clones a GameObject with copies of its components, each copy woken.
	public static Object Instantiate(Object original, Vector3 position = default, Quaternion rotation = default)
	{
		GameObject source = (GameObject)original;
		GameObject copy = new GameObject(source.name + "(Clone)");
		// Without a position the clone sits at the origin, unlike Unity, which keeps the
		// original's position.
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		foreach (Component component in source.m_components) copy.Attach((Component)component.MemberwiseClone());
		return copy;
	}
}

public class Component : Object
{
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class Behaviour : Component { }

public class MonoBehaviour : Behaviour { }

public class Transform : Component
{
	private Transform m_parent;
	private readonly List<Transform> m_children = new List<Transform>();
	public Vector3 position;
	public Quaternion rotation;

	public Transform parent
	{
		get { return m_parent; }
		set
		{
			m_parent?.m_children.Remove(this);
			m_parent = value;
			m_parent?.m_children.Add(this);
		}
	}

	public int childCount => m_children.Count;
	/// <summary>
	/// Matches only direct children by exact name; Unity's Find also takes a path.
	/// </summary>
	public Transform Find(string name) => m_children.FirstOrDefault(child => child.gameObject.name == name);
}

public class GameObject : Object
{
	internal static readonly List<GameObject> s_objects = new List<GameObject>();
	internal readonly List<Component> m_components = new List<Component>();
	public string tag;
	public Transform transform { get; }
	public bool activeSelf { get; private set; } = true;

	public GameObject(string name)
	{
		this.name = name;
		transform = new Transform { gameObject = this };
		s_objects.Add(this);
	}

	public void SetActive(bool value) { activeSelf = value; }

	public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

	public T GetComponent<T>() where T : Component => m_components.OfType<T>().FirstOrDefault();

	public static GameObject Find(string name) => s_objects.FirstOrDefault(o => o.activeSelf && o.name == name);

	/// <summary>
	/// An undefined tag just matches nothing here, unlike Unity, which throws.
	/// </summary>
	public static GameObject FindWithTag(string tag) => s_objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);

	internal Component Attach(Component component)
	{
		component.gameObject = this;
		m_components.Add(component);
		Engine.Send(component, "Awake");
		return component;
	}
}

public class ParticleSystem : Component
{
	public float time;
	public bool isPlaying;

	/// <summary>
	/// Only adds to time; Unity's Simulate also pauses the system afterwards.
	/// </summary>
	public void Simulate(float t, bool withChildren, bool restart)
	{
		if (restart) time = 0;
		time += t;
	}

	public void Play() { isPlaying = true; }
}

public static class Time
{
	internal static double s_time, s_realtime;
	public static float timeScale = 1;
	public static float time => (float)s_time;
	public static float realtimeSinceStartup => (float)s_realtime;
}

public static class Mathf
{
	public static float Abs(float f) => System.Math.Abs(f);
}

public static class Resources
{
	private static readonly Dictionary<string, Object> s_assets = new Dictionary<string, Object>();
	public static void Add(string path, Object asset) { s_assets[path] = asset; }
	/// <summary>
	/// A missing path throws KeyNotFoundException, unlike Unity, which returns null.
	/// </summary>
	public static Object Load(string path) => s_assets[path];
}

public static class Engine
{
	// One frame of dt seconds: the clocks move, then every active object's components get Update.
	public static void RunFrame(float dt)
	{
		Time.s_realtime += dt;
		Time.s_time += dt * Time.timeScale;
		foreach (GameObject o in GameObject.s_objects.Where(o => o.activeSelf).ToArray())
		{
			foreach (Component component in o.m_components.ToArray()) Send(component, "Update");
		}
	}

	internal static void Send(Component component, string message)
	{
		component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
	}
}
