// Stand-in for the Unity engine's API (UnityEngine): only the members the game's scripts call,
// each doing its plain work. The renderer and the speaker are not rebuilt: GUI draws nothing and
// AudioSource prints the name of the clip it plays.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }
		internal Object Clone() { return (Object)MemberwiseClone(); }

		/// <summary>Clones the original's object and its components into the scene at the pose.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var from = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in from.components.ToArray())
				if (!(c is Transform)) copy.Add((Component)c.Clone());
			return original is GameObject ? copy : copy.GetComponent(original.GetType());
		}

		/// <summary>
		/// Removes the object from the scene at once and does nothing when given a component,
		/// whereas Unity destroys the object after the current frame and can destroy a single
		/// component.
		/// </summary>
		public static void Destroy(Object obj) { Player.scene.Remove(obj as GameObject); }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		/// <summary>A new object joins the current scene.</summary>
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Player.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			var c = new T();
			Add(c);
			return c;
		}

		internal void Add(Component c) {
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour m) Player.Call(m, "Awake");
		}

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public HingeJoint hingeJoint { get { return (HingeJoint)GetComponent(typeof(HingeJoint)); } }
		public static GameObject Find(string name) { return Player.scene.Find(o => o.name == name); }

		/// <summary>Calls the method on each script, with the value where the method takes one.</summary>
		public void SendMessage(string methodName, object value = null) {
			// A message that no script on the object handles is silently dropped here, whereas
			// Unity's SendMessage reports an error when it finds no receiver.
			foreach (var c in components.ToArray())
				if (c is MonoBehaviour m) Player.Call(m, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Light light { get { return (Light)gameObject.GetComponent(typeof(Light)); } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return (Rigidbody)gameObject.GetComponent(typeof(Rigidbody)); } }
	}

	public class MonoBehaviour : Component {
		/// <summary>Runs the routine at once up to its first yield.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) {
			var c = new Coroutine { routine = routine, owner = this };
			c.Step();
			return c;
		}

		/// <summary>Starts the named method as a coroutine, so that StopCoroutine can find it by name.</summary>
		public Coroutine StartCoroutine(string methodName) {
			var c = StartCoroutine((IEnumerator)GetType().GetMethod(methodName).Invoke(this, null));
			c.method = methodName;
			return c;
		}

		public void StopCoroutine(string methodName) { Player.running.RemoveAll(c => c.owner == this && c.method == methodName); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
	}

	public record struct Vector3(float x, float y, float z) {
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public record struct Quaternion(float x, float y, float z, float w) {
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		/// <summary>Degrees about z, then x, then y.</summary>
		public static Quaternion Euler(Vector3 euler) {
			return Axis(new Vector3(0, 1, 0), euler.y) * Axis(new Vector3(1, 0, 0), euler.x) * Axis(new Vector3(0, 0, 1), euler.z);
		}

		static Quaternion Axis(Vector3 axis, float degrees) {
			var s = MathF.Sin(degrees * MathF.PI / 360);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, MathF.Cos(degrees * MathF.PI / 360));
		}

		/// <summary>The rotation whose forward is the direction, kept upright.</summary>
		public static Quaternion LookRotation(Vector3 forward) {
			var length = MathF.Sqrt(forward.x * forward.x + forward.y * forward.y + forward.z * forward.z);
			return Euler(new Vector3(-MathF.Asin(forward.y / length), MathF.Atan2(forward.x, forward.z), 0) * (180 / MathF.PI));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
			t = Math.Clamp(t, 0, 1);
			var dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) { dot = -dot; b = new Quaternion(-b.x, -b.y, -b.z, -b.w); }
			float u = 1 - t, v = t;
			if (dot < 0.9995f) {
				var angle = MathF.Acos(dot);
				u = MathF.Sin(u * angle) / MathF.Sin(angle);
				v = MathF.Sin(t * angle) / MathF.Sin(angle);
			}
			return new Quaternion(u * a.x + v * b.x, u * a.y + v * b.y, u * a.z + v * b.z, u * a.w + v * b.w);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
	}

	/// <summary>Row-major; [row, column].</summary>
	public struct Matrix4x4 {
		float[] m;
		public float this[int row, int column] { get { return m[row * 4 + column]; } }

		public static Matrix4x4 TRS(Vector3 t, Quaternion q, Vector3 s) {
			float x = q.x, y = q.y, z = q.z, w = q.w;
			return new Matrix4x4 { m = new float[] {
				(1 - 2 * (y * y + z * z)) * s.x, 2 * (x * y - z * w) * s.y, 2 * (x * z + y * w) * s.z, t.x,
				2 * (x * y + z * w) * s.x, (1 - 2 * (x * x + z * z)) * s.y, 2 * (y * z - x * w) * s.z, t.y,
				2 * (x * z - y * w) * s.x, 2 * (y * z + x * w) * s.y, (1 - 2 * (x * x + y * y)) * s.z, t.z,
				0, 0, 0, 1 } };
		}
	}

	public record struct Rect(float x, float y, float width, float height);

	public record struct Color(float r, float g, float b, float a) {
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
		public static Color yellow { get { return new Color(1, 1, 0, 1); } }
		public static Color clear { get { return new Color(0, 0, 0, 0); } }
	}

	public enum ScaleMode { StretchToFill }
	public struct JointSpring { public float spring; }
	public struct JointDrive { public float positionSpring; }

	public class Texture : Object { }
	public class Material : Object { }
	public class AudioClip : Object { public float length; }
	public class AnimationClip : Object { public float length; }
	public class GUIStyle { }
	public class Camera : Component { }
	public class Collider : Component { }
	public class WheelCollider : Collider { public float brakeTorque; }
	public class Rigidbody : Component { public Vector3 velocity; }
	public class Light : Component { public Color color; }
	public class HingeJoint : Component { public JointSpring spring; }
	public class ConfigurableJoint : Component { public JointDrive zDrive; }

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public float volume = 1;
		public void Play() { PlayOneShot(clip); }
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("plays " + clip.name); }
	}

	public static class GUI {
		public static Matrix4x4 matrix;
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { }
		public static void Label(Rect position, string text, GUIStyle style) { }
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 800 by 450 and changed only by code, where Unity reports the real window size.
		/// </summary>
		public static int width = 800, height = 450;
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Random {
		static System.Random random = new System.Random();
		/// <summary>
		/// NextDouble stays below 1, so max itself is never returned, while Unity's float Range
		/// includes both ends.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Application {
		public static int loadedLevel;

		/// <summary>Ends the current scene, its objects and coroutines.</summary>
		public static void LoadLevel(int index) {
			// No objects are built for the level, where Unity loads the level's own scene; only
			// the number changes and the old scene ends.
			loadedLevel = index;
			Player.End();
		}

		public static void OpenURL(string url) { Console.WriteLine("opens " + url); }
	}

	/// <summary>Kept in memory.</summary>
	public static class PlayerPrefs {
		static Dictionary<string, float> floats = new Dictionary<string, float>();
		public static bool HasKey(string key) { return floats.ContainsKey(key); }
		public static void SetFloat(string key, float value) { floats[key] = value; }
		public static float GetFloat(string key) { return floats.GetValueOrDefault(key); }
		public static void Save() { }
	}

	public static class Time {
		public static float time, deltaTime;
	}
}
