// A plain stand-in for the Unity engine: only what src/ calls, and the engine's part of loading a
// scene and running frames. Webcam, sound and drawing do nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
	internal static readonly List<GameObject> scene = new();
	static readonly HashSet<Behaviour> started = new();

	public static void Reset() { scene.Clear(); started.Clear(); Time.time = 0f; }

	public static void Step(float deltaTime)
	{
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		var live = scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<Behaviour>().Where(b => b.enabled).ToList();
		foreach (var b in live) if (started.Add(b)) Call(b, "Start");
		foreach (var b in live) Call(b, "Update");
		foreach (var b in live) Call(b, "OnGUI");
	}

	internal static void Call(Component c, string message) =>
		c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
}

public class Object
{
	/// <summary>
	/// This is only a null check; Unity also gives false for an object that has been destroyed.
	/// </summary>
	public static implicit operator bool(Object o) => o is object;

	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
	{
		// The clone is always active, even when the original is inactive, and its components are
		// member-by-member copies. Unity gives a clone the original's active state.
		var clone = new GameObject { tag = original.tag };
		clone.components.Clear();
		foreach (var c in original.components) clone.Add((Component)c.MemberwiseClone());
		clone.transform.position = position;
		clone.transform.localRotation = rotation;
		return clone;
	}
}

public class GameObject : Object
{
	internal readonly List<Component> components = new();
	public string tag;
	public bool activeSelf = true;

	public GameObject() { Engine.scene.Add(this); AddComponent<Transform>(); }

	public Transform transform => GetComponent<Transform>();
	public void SetActive(bool value) => activeSelf = value;
	public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
	public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	/// <summary>
	/// Any string works as a tag here, and one that matches nothing gives null; Unity throws for a
	/// tag that is not defined.
	/// </summary>
	public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.activeSelf && g.tag == tag);

	internal Component Add(Component c)
	{
		c.gameObject = this;
		components.Add(c);
		Engine.Call(c, "Awake");
		return c;
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Renderer renderer => GetComponent<Renderer>();
	public AudioSource audio => GetComponent<AudioSource>();
	public Light light => GetComponent<Light>();
	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class Behaviour : Component { public bool enabled = true; }
public class MonoBehaviour : Behaviour { }
public class Collider : Component { }
public class Renderer : Component { public Material material; }
public class Light : Behaviour { public float intensity; }

public class Camera : Behaviour
{
	public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
}

public class Transform : Component
{
	public Vector3 position, forward = new Vector3(0f, 0f, 1f);
	public Quaternion localRotation;
}

public struct Quaternion
{
	public Vector3 eulerAngles;
	/// <summary>
	/// Angles are stored as given, so -90 stays -90; Unity's eulerAngles reports them from 0 to
	/// 360, where this would read 270.
	/// </summary>
	public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
}

public struct Vector3
{
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 down => new Vector3(0f, -1f, 0f);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	public static float Distance(Vector3 a, Vector3 b) => (float)Math.Sqrt(Dot(a - b, a - b));

	public void Normalize()
	{
		float length = Distance(this, new Vector3());
		this = length > 1e-5f ? new Vector3(x / length, y / length, z / length) : new Vector3();
	}
}

public struct RaycastHit { public Vector3 point; }

public static class Physics
{
	// A Collider stands for ground: the horizontal plane at its object's height.
	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
	{
		direction.Normalize();
		float distance = Engine.scene.Where(g => g.activeSelf && g.GetComponent<Collider>())
			.Select(g => (g.transform.position.y - origin.y) / direction.y)
			.Where(t => t >= 0f && t <= maxDistance).DefaultIfEmpty(-1f).Min();
		hit = new RaycastHit { point = new Vector3(origin.x + direction.x * distance, origin.y + direction.y * distance, origin.z + direction.z * distance) };
		return distance >= 0f;
	}
}

public struct Color
{
	public float r, g, b, a;
	public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }


	public static Color Lerp(Color a, Color b, float t)
	{
		t = Mathf.Clamp(t, 0f, 1f);
		return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
	}
}

public struct Rect { public Rect(float x, float y, float width, float height) { } }

public static class Mathf
{
	public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);
	public static float Sin(float f) => (float)Math.Sin(f);
	public static float PingPong(float t, float length) => length - Math.Abs(t - (float)Math.Floor(t / (2f * length)) * 2f * length - length);
}

public static class Time { public static float deltaTime, time; }
/// <summary>
/// These are fixed at 1280 by 720, where Unity reports the real screen size.
/// </summary>
public static class Screen { public static int width = 1280, height = 720; }
public static class RenderSettings { public static Material skybox; public static Color ambientLight; }
public class HideInInspector : Attribute { }

public class Material : Object
{
	readonly Dictionary<string, float> floats = new();
	public Texture mainTexture;
	public float GetFloat(string name) => floats.TryGetValue(name, out float value) ? value : 0f;
	public void SetFloat(string name, float value) => floats[name] = value;
}

public class Texture : Object { }
public class Texture2D : Texture { }
public class AudioClip : Object { }

public class WebCamTexture : Texture
{
	public bool isPlaying;
	public void Play() => isPlaying = true;
}

public class AudioSource : Behaviour
{
	public List<AudioClip> played = new();
	public void PlayOneShot(AudioClip clip) => played.Add(clip);
}

public static class GUI
{
	public static Color color;
	public static void DrawTexture(Rect position, Texture image) { }
}
