// Stand-in for the Unity engine's own part: the scene, the player loop that calls the scripts'
// Awake, Start, Update, LateUpdate and OnGUI, their coroutines, and the messages sent to them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Player {
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Coroutine> running = new List<Coroutine>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		internal static int frame;

		/// <summary>Runs one frame of the given length on every object in the scene.</summary>
		public static void Frame(float seconds) {
			frame++;
			Time.deltaTime = seconds;
			Time.time += seconds;
			Each("Start", true);
			Each("Update");
			running.RemoveAll(c => !Live(c.owner));
			foreach (var c in running.ToArray())
				if (c.Due() && running.Remove(c)) c.Step();
			Each("LateUpdate");
			Each("OnGUI");
		}

		static void Each(string message, bool once = false) {
			foreach (var o in scene.ToArray())
				foreach (var m in o.components.OfType<MonoBehaviour>().ToArray())
					if (scene.Contains(o) && (!once || started.Add(m))) Call(m, message);
		}

		internal static bool Live(Component c) { return scene.Contains(c.gameObject); }

		/// <summary>Calls the script's method, if it has one; a returned IEnumerator starts as a coroutine.</summary>
		internal static void Call(MonoBehaviour m, string message, object value = null) {
			var method = m.GetType().GetMethods().FirstOrDefault(x => x.Name == message);
			if (method == null) return;
			var result = method.Invoke(m, method.GetParameters().Length == 0 ? null : new[] { value });
			if (result is IEnumerator routine) m.StartCoroutine(routine);
		}

		internal static void End() {
			scene.Clear();
			running.Clear();
			started.Clear();
		}
	}

	public class Coroutine {
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal string method;
		internal bool done;
		object wait;
		float until;
		int frame;

		/// <summary>Runs up to the next yield and waits in the queue, or ends.</summary>
		internal void Step() {
			if (!routine.MoveNext()) { done = true; return; }
			wait = routine.Current;
			frame = Player.frame;
			if (wait is WaitForSeconds w) until = Time.time + w.seconds;
			if (Player.Live(owner)) Player.running.Add(this);
		}

		/// <summary>null waits a frame, WaitForSeconds its seconds, a Coroutine its end.</summary>
		internal bool Due() {
			if (wait is WaitForSeconds) return Time.time >= until;
			if (wait is Coroutine c) return c.done;
			return frame < Player.frame;
		}
	}
}
