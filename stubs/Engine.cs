// Stand-in for the Unity engine, not Unity itself: the host's side of a scene. It keeps the objects of
// the active scene, steps frames (Start, trigger messages, Update, coroutines), makes objects touch,
// presses keys, and prints each change the player would see or hear when verbose is on.
// It draws nothing and simulates no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Prints each change, led by the game time; the host turns it on, tests leave it off.</summary>
		public static bool verbose;
		internal static double time;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static readonly List<Text> changedTexts = new List<Text>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(GameObject a, GameObject b)> touches = new List<(GameObject, GameObject)>();
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static int frame;

		class Routine { public MonoBehaviour owner; public IEnumerator body; public double until; public int frame; }

		public static IEnumerable<GameObject> Objects => objects;

		/// <summary>Runs one frame of that many seconds, scaled by Time.timeScale.</summary>
		public static void Step(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			Input.down.UnionWith(pressed);
			pressed.Clear();
			foreach (var s in Running().Where(s => !s.started))
			{
				s.started = true;
				Send(s, "Start");
			}
			// Physics steps follow the scaled time, so nothing stays in touch while paused.
			if (Time.deltaTime > 0)
				foreach (var (a, b) in touches.ToList())
					SendTouch(a, b, "OnTriggerStay");
			foreach (var s in Running().Where(s => s.started))
				Send(s, "Update");
			foreach (var r in routines.ToList())
				if (r.owner.gameObject.destroyed)
					routines.Remove(r);
				else if (r.frame < frame && time + 1e-4 >= r.until)
				{
					routines.Remove(r);
					Run(r);
				}
			Input.down.Clear();
		}

		/// <summary>Input.GetKeyDown(key) is true during the next frame.</summary>
		public static void Press(KeyCode key) => pressed.Add(key);

		/// <summary>A and B start touching: OnTriggerEnter now, OnTriggerStay each frame until EndTouch.</summary>
		public static void Touch(GameObject a, GameObject b)
		{
			touches.Add((a, b));
			SendTouch(a, b, "OnTriggerEnter");
		}

		public static void EndTouch(GameObject a, GameObject b)
		{
			if (touches.Remove((a, b)) || touches.Remove((b, a)))
				SendTouch(a, b, "OnTriggerExit");
		}

		/// <summary>Prints the Texts changed since the last call, each once with its last text.</summary>
		public static void Flush()
		{
			foreach (var t in changedTexts.Where(t => !t.gameObject.destroyed && t.text != t.shown))
			{
				t.shown = t.text;
				Trace(t.name + " reads \"" + t.text + "\"");
			}
			changedTexts.Clear();
		}

		internal static void Trace(string message)
		{
			if (verbose)
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}s  {1}", time, message));
		}

		/// <summary>Sets a watched value and prints the change, if it is one.</summary>
		internal static void Change<T>(ref T field, T value, string what)
		{
			if (EqualityComparer<T>.Default.Equals(field, value))
				return;
			field = value;
			Trace(what + " " + (value is float f ? f.ToString(CultureInfo.InvariantCulture) : value.ToString()));
		}

		internal static void Remove(GameObject o)
		{
			o.destroyed = true;
			objects.Remove(o);
			scripts.RemoveAll(s => s.gameObject == o);
			routines.RemoveAll(r => r.owner.gameObject == o);
			touches.RemoveAll(t => t.a == o || t.b == o);
		}

		/// <summary>Takes every object of the scene out, then lays the next one out without printing.</summary>
		internal static void Clear(Action layout)
		{
			foreach (var o in objects.ToList())
				Remove(o);
			changedTexts.Clear();
			bool was = verbose;
			verbose = false;
			try { layout(); }
			finally { verbose = was; }
		}

		static IEnumerable<MonoBehaviour> Running() =>
			scripts.ToList().Where(s => !s.gameObject.destroyed && s.gameObject.activeSelf && s.enabled);

		static void SendTouch(GameObject a, GameObject b, string message)
		{
			Collider ca = Live(a), cb = Live(b);
			if (ca == null || cb == null)
				return;
			foreach (var s in a.components.OfType<MonoBehaviour>().ToList())
				Send(s, message, cb);
			foreach (var s in b.components.OfType<MonoBehaviour>().ToList())
				Send(s, message, ca);
		}

		static Collider Live(GameObject o)
		{
			var c = o.GetComponent<Collider>();
			return !o.destroyed && o.activeSelf && c != null && c.enabled ? c : null;
		}

		/// <summary>Calls a message whatever its access; one that returns IEnumerator runs as a coroutine.</summary>
		static void Send(MonoBehaviour s, string message, params object[] args)
		{
			if (s.gameObject.destroyed)
				return;
			var m = s.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
			if (m == null)
				return;
			object result;
			try { result = m.Invoke(s, args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			if (result is IEnumerator body)
				Run(new Routine { owner = s, body = body });
		}

		static void Run(Routine r)
		{
			if (!r.body.MoveNext())
				return;
			r.frame = frame;
			r.until = time + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
			routines.Add(r);
		}
	}
}
