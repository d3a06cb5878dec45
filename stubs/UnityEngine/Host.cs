// The host's part of the Unity stand-in: it steps frames as the engine's player loop would (Start before a
// behaviour's first Update, Update, due Invokes, coroutines and Destroys, rigidbodies), clears the scene,
// sets the mouse and keys, and keeps the log and the last address opened.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Host {
		const float frame = 1f / 64;
		public static List<string> log = new List<string>();
		public static string openedURL;
		internal static List<Timer> timers = new List<Timer>();

		internal class Timer {
			public float due;
			public MonoBehaviour owner;
			public string invoke;
			public Action act;
		}

		internal static void Later(float delay, MonoBehaviour owner, Action act, string invoke = null) {
			timers.Add(new Timer { due = Time.time + delay, owner = owner, act = act, invoke = invoke });
		}

		public static void Mouse(Vector3 position, bool held) {
			Input.mousePosition = position;
			Input.held = held;
		}

		public static void Press(KeyCode key) {
			Input.pressed = key;
		}

		public static void Click(Vector3 position) {
			Mouse(position, true);
			Frame();
			Mouse(position, false);
			Frame();
		}

		public static void Run(float seconds) {
			for (float end = Time.time + seconds - 0.001f; Time.time < end; )
				Frame();
		}

		public static void Frame() {
			Time.time += frame;
			foreach (MonoBehaviour behaviour in GameObject.All<MonoBehaviour>().ToList())
				if (behaviour && behaviour.enabled && behaviour.gameObject.activeInHierarchy) {
					if (!behaviour.started) {
						behaviour.started = true;
						behaviour.Call("Start");
					}
					if (behaviour)
						behaviour.Call("Update");
				}
			foreach (Timer timer in timers.Where(t => t.due <= Time.time + 0.001f).ToList())
				if (timers.Remove(timer) && (ReferenceEquals(timer.owner, null) || timer.owner))
					timer.act();
			foreach (Rigidbody body in GameObject.All<Rigidbody>())
				if (!body.isKinematic) {
					if (body.useGravity)
						body.velocity += new Vector3(0, -9.81f, 0) * frame;
					body.transform.position += body.velocity * frame;
				}
			Input.wasHeld = Input.held;
			Input.pressed = KeyCode.None;
		}

		public static void Clear() {
			foreach (GameObject gameObject in GameObject.scene.ToList())
				gameObject.DestroyNow();
			timers.Clear();
		}
	}
}
