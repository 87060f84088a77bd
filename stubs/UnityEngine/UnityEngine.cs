// A stand-in for the Unity engine, not Unity.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public static class Engine {
	internal static List<GameObject> scene = new();
	internal static float now;

	internal static IEnumerable<T> All<T>() => scene.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>();

	public static void Step(float deltaTime) {
		Time.deltaTime = deltaTime;
		foreach (var b in All<MonoBehaviour>().Where(b => b.enabled).ToList()) {
			// Start runs just before this behaviour's own first Update, not, as in Unity, before
			// every Update of the frame.
			if (!b.started) b.Call("Start");
			b.started = true;
			b.Call("Update");
		}
		now += deltaTime;
		foreach (var g in scene.ToList())
			foreach (var t in g.timers.Where(t => t.at <= now).ToList()) {
				g.timers.Remove(t);
				if (t.run() is var next && next >= 0) g.timers.Add((t.at + next, t.run));
			}
	}

	public static void Reset() => scene.Clear();
}

public class Object {
	public static T FindObjectOfType<T>() => Engine.All<T>().FirstOrDefault();

	public static void Destroy(Object obj, float t) {
		// Unlike Unity, a component argument throws on this cast, and a non-root object removes
		// nothing, since only objects whose root is the destroyed one are dropped.
		var gone = (GameObject)obj;
		gone.Later(t, () => {
			Engine.scene.RemoveAll(g => g.transform.root == gone.transform);
			return -1;
		});
	}
}

public class GameObject : Object {
	public string name, tag;
	public bool activeSelf = true;
	public Transform transform;
	internal List<Component> components = new();
	internal List<(float at, Func<float> run)> timers = new();

	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.scene.Add(this);
	}

	internal void Later(float delay, Func<float> run) => timers.Add((Engine.now + delay, run));
	public bool CompareTag(string tag) => this.tag == tag;
	public void SetActive(bool value) => activeSelf = value;
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	public T AddComponent<T>() where T : Component, new() {
		var c = new T { gameObject = this };
		components.Add(c);
		return c;
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component { public bool enabled = true; }

public class MonoBehaviour : Behaviour {
	internal bool started;

	internal object Call(string method) => GetType().GetMethod(method, Instance | Public | NonPublic)?.Invoke(this, null);

	public void StartCoroutine(string methodName) {
		var routine = (System.Collections.IEnumerator)Call(methodName);
		Func<float> resume = () => routine.MoveNext() ? (routine.Current as WaitForSeconds)?.seconds ?? 0 : -1;
		gameObject.Later(resume(), resume);
	}

	public void InvokeRepeating(string methodName, float time, float repeatRate) => gameObject.Later(time, () => {
		Call(methodName);
		return repeatRate;
	});
}

public class Transform : Component {
	/// <summary>
	/// Setting parent keeps localPosition, so the world position moves, unlike Unity, which keeps
	/// the world position.
	/// </summary>
	public Transform parent;
	public Vector3 localPosition, forward = Vector3.UnitZ;
	public Transform root => parent?.root ?? this;

	public Vector3 position {
		get => localPosition + (parent?.position ?? default);
		set => localPosition = value - (parent?.position ?? default);
	}

	public void LookAt(Vector3 target) {
		if (target != position) forward = Vector3.Normalize(target - position);
	}
}

public static class Vector3Extensions {
	extension(Vector3) {
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) =>
			Vector3.Distance(current, target) is var d && d > maxDistanceDelta ? current + (target - current) * (maxDistanceDelta / d) : target;
	}
}

public record struct Color(float r, float g, float b) {
	public static Color white = new(1, 1, 1), red = new(1, 0, 0), green = new(0, 1, 0);
}

public record struct Ray(Vector3 origin, Vector3 direction);

public struct RaycastHit { public Transform transform; }

public static class Physics {
	public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
		hitInfo = default;
		foreach (var c in Engine.All<SphereCollider>()) {
			var o = c.transform.position - ray.origin;
			var along = Vector3.Dot(o, ray.direction);
			var d = along - MathF.Sqrt(c.radius * c.radius - o.LengthSquared() + along * along);
			if (d >= 0 && d <= maxDistance) (maxDistance, hitInfo.transform) = (d, c.transform);
		}
		return hitInfo.transform != null;
	}
}

public class SphereCollider : Component { public float radius = 0.5f; }

public class Camera : Behaviour {
	public static Camera main => Engine.All<Camera>().FirstOrDefault(c => c.gameObject.CompareTag("MainCamera"));

	/// <summary>
	/// The viewport point is ignored: the ray always starts at position and runs along forward,
	/// unlike Unity.
	/// </summary>
	public Ray ViewportPointToRay(Vector3 centre) => new(transform.position, transform.forward);
}

public class Animator : Behaviour { public string played; public void Play(string stateName) => played = stateName; }

public class Animation : Animator { }

public class AudioSource : Behaviour { public bool isPlaying; public void Play() => isPlaying = true; }

public static class Time { public static float deltaTime; }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public record WaitForSeconds(float seconds);
