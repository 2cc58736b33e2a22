// Plain stand-in for the Unity engine: only the members that the scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { Escape, LeftArrow, RightArrow, DownArrow, UpArrow, W, A, S, D }

public struct Vector2 {
	public static readonly Vector2 zero;
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
	public float sqrMagnitude => x * x + y * y;
	public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
	public static Vector2 operator -(Vector2 a) => new(-a.x, -a.y);
	public static Vector2 operator *(Vector2 a, float f) => new(a.x * f, a.y * f);
	public static Vector2 operator /(Vector2 a, float f) => new(a.x / f, a.y / f);
	public override string ToString() => FormattableString.Invariant($"({x:F3}, {y:F3})");
}

public struct Vector3 {
	public static readonly Vector3 zero;
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public void Normalize() {
		float length = (float)Math.Sqrt(x * x + y * y + z * z);
		if (length > 0) { x /= length; y /= length; z /= length; }
	}
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
	public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
	public override string ToString() => FormattableString.Invariant($"({x:F3}, {y:F3}, {z:F3})");
}

public struct Bounds { public Vector3 center; }

public class GameObject {
	private List<Component> m_components = new();
	public Transform transform;
	public GameObject() { transform = AddComponent<Transform>(); }
	public T AddComponent<T>() where T : Component, new() {
		T component = new T { gameObject = this };
		m_components.Add(component);
		return component;
	}
	public T GetComponent<T>() where T : Component => m_components.OfType<T>().FirstOrDefault();
	/// <summary>
	/// Components without the method are silently skipped here, whereas Unity by default logs an
	/// error when no receiver exists.
	/// </summary>
	public void SendMessage(string name) {
		foreach (Component component in m_components)
			component.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
	}
}

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
	public Renderer renderer => GetComponent<Renderer>();
	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }
public class CircleCollider2D : Component { }

public class Transform : Component {
	public Vector3 position;
	public Vector3 localScale = new(1, 1, 1);
	/// <summary>
	/// A plain field that nothing rotates, unlike Unity, where up follows the rotation.
	/// </summary>
	public Vector3 up = new(0, 1, 0);
}

/// <summary>
/// Centers bounds on the position, unlike Unity, which uses the rendered geometry.
/// </summary>
public class Renderer : Component { public Bounds bounds => new() { center = transform.position }; }

public class Rigidbody2D : Component {
	public Vector2 velocity;
	public float mass = 1;
	internal Vector2 m_force;
	public Rigidbody2D() { Physics2D.m_bodies.Add(this); }
	public void AddForce(Vector2 force) { m_force += force; }
}

public static class Physics2D {
	internal static List<Rigidbody2D> m_bodies = new();
	public static void Simulate(float step) {
		// No gravity, drag or collisions are applied here, unlike Unity.
		foreach (Rigidbody2D body in m_bodies) {
			body.velocity += body.m_force / body.mass * step;
			body.transform.position += new Vector3(body.velocity.x, body.velocity.y, 0) * step;
			body.m_force = Vector2.zero;
		}
	}
}

public class Animator : Component {
	private Dictionary<string, bool> m_bools = new();
	public void SetBool(string name, bool value) { m_bools[name] = value; }
	public bool GetBool(string name) => m_bools.TryGetValue(name, out bool value) && value;
}

public class Camera : Component {
	public static Camera main;
	/// <summary>
	/// Only offsets by the camera position, while Unity projects through the camera.
	/// </summary>
	public Vector3 ScreenToWorldPoint(Vector3 position) => transform.position + position;
}

public static class Input {
	private static List<KeyCode> m_held = new(), m_before = m_held;
	public static Vector3 mousePosition;
	public static void SetKeys(params KeyCode[] keys) { m_before = m_held; m_held = new(keys); }
	public static bool GetKey(KeyCode key) => m_held.Contains(key);
	public static bool GetKeyDown(KeyCode key) => GetKey(key) && !m_before.Contains(key);
}

/// <summary>
/// Quit only sets a flag here, while Unity ends the player.
/// </summary>
public static class Application { public static bool quitRequested; public static void Quit() { quitRequested = true; } }

public static class Time { public static float smoothDeltaTime; }

public static class Mathf { public static float Abs(float f) => Math.Abs(f); }
