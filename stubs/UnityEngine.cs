// A plain stand-in for the Unity engine, which these machines lack: only what the scripts call,
// and what the start needs to play the engine's part.
using System;
using System.Collections.Generic;
namespace UnityEngine {
public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
}
public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
	public static float Distance(Vector3 a, Vector3 b) { var d = a - b; return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
}
public struct Quaternion {
	public float x, y, z, w;
	public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	public static Quaternion identity => new Quaternion(0, 0, 0, 1);
	public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
		a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
		a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
		a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
		a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	static Quaternion Axis(float degrees, float ax, float ay, float az) {
		float half = degrees * Mathf.Deg2Rad / 2, s = MathF.Sin(half);
		return new Quaternion(ax * s, ay * s, az * s, MathF.Cos(half));
	}
	// About z first, then x, then y.
	public static Quaternion Euler(float x, float y, float z) => Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);
	public Vector3 eulerAngles => new Vector3(
		Degrees(MathF.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1))),
		Degrees(MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
		Degrees(MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
	static float Degrees(float radians) => (radians * Mathf.Rad2Deg % 360 + 360) % 360;
}
public static class Mathf {
	public const float Rad2Deg = 180 / MathF.PI, Deg2Rad = MathF.PI / 180;
	public static float Atan2(float y, float x) => MathF.Atan2(y, x);
	public static float Abs(float f) => MathF.Abs(f);
	public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}
/// <summary>
/// A plain field that callers set here, whereas Unity updates deltaTime itself every frame.
/// </summary>
public static class Time { public static float deltaTime; }
public struct Touch { public Vector2 position; }
public static class Input { public static Touch[] touches = new Touch[0]; }
public struct Ray { public Vector3 origin, direction; }
public struct RaycastHit { public Vector3 point; public Collider collider; }
public class Collision { public GameObject gameObject; }
public class GameObject {
	public string name, tag;
	public Transform transform;
	public bool activeSelf = true;
	readonly List<Component> components = new List<Component>();
	public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
	public void SetActive(bool value) { activeSelf = value; }
	public T AddComponent<T>() where T : Component, new() {
		var component = new T { gameObject = this };
		components.Add(component);
		if (component is Collider collider) Physics.colliders.Add(collider);
		return component;
	}
	public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
}
public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string name => gameObject.name;
	public string tag => gameObject.tag;
	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}
// No parents: local and world values are the same.
public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation = Quaternion.identity;
	public Vector3 localPosition { get => position; set => position = value; }
	public Quaternion localRotation { get => rotation; set => rotation = value; }
	public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
}
public class MonoBehaviour : Component {
	// Bound by InvokeRepeating; the host calls it at each repeat.
	public Action repeating;
	/// <summary>
	/// Only binds the named method to repeating and ignores time and repeatRate; Unity instead
	/// calls the method after time seconds and then every repeatRate seconds.
	/// </summary>
	public void InvokeRepeating(string methodName, float time, float repeatRate) {
		repeating = (Action)Delegate.CreateDelegate(typeof(Action), this, methodName);
	}
}
// Looks along +z from its position; one screen unit is one world unit.
public class Camera : Component {
	public Ray ScreenPointToRay(Vector2 p) => new Ray { origin = transform.position + new Vector3(p.x, p.y, 0), direction = new Vector3(0, 0, 1) };
}
// A sphere of this radius round its object's position.
public class Collider : Component { public float radius = 0.5f; }
public class WheelCollider : Collider { public float steerAngle, rpm; }
public class Rigidbody : Component { public Vector3 centerOfMass; }
public class ParticleEmitter : Component { public bool emit = true; }
public class Animation : Component {
	public string playing;
	/// <summary>
	/// Records the name without checking for a clip, unlike Unity's Animation.Play, which plays
	/// only a clip the component holds and returns false otherwise.
	/// </summary>
	public void Play(string clip) { playing = clip; }
}
public static class Physics {
	public static readonly List<Collider> colliders = new List<Collider>();
	public static bool Raycast(Ray ray, out RaycastHit hit) {
		hit = new RaycastHit();
		float nearest = float.MaxValue;
		var d = ray.direction; // of length one
		foreach (var c in colliders) {
			if (!c.gameObject.activeSelf) continue;
			var o = c.transform.position - ray.origin;
			float along = o.x * d.x + o.y * d.y + o.z * d.z, off = Vector3.Distance(o, d * along), r = c.radius;
			if (off > r) continue;
			float t = along - MathF.Sqrt(r * r - off * off);
			if (t < 0 || t >= nearest) continue;
			nearest = t;
			hit = new RaycastHit { point = ray.origin + d * t, collider = c };
		}
		return hit.collider != null;
	}
}
} // namespace UnityEngine
