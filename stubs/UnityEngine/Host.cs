// A stand-in for the Unity engine, which these machines lack: the host's part. It runs the frames,
// takes the keys and mouse of the next frame, builds the levels that are registered, and keeps the
// text of what the GUI drew and what Debug.Log printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		internal struct Due { public MonoBehaviour target; public string method; public float time; }

		static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		internal static readonly List<Due> invokes = new List<Due>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>();
		internal static bool mouse, lastMouse;
		internal static Vector2 mouseAt;
		internal static string pendingLevel;

		/// <summary>What the GUI drew in the last frame, a line a call.</summary>
		public static readonly List<string> drawn = new List<string>();
		/// <summary>What Debug.Log printed; the reader clears it.</summary>
		public static readonly List<string> logs = new List<string>();
		/// <summary>The levels loaded; the reader clears it.</summary>
		public static readonly List<string> loaded = new List<string>();
		/// <summary>Set when a level with no builder (the menu) was loaded.</summary>
		public static bool ended;

		public static void Register (string level, Action build) { levels[level] = build; }

		/// <summary>The keys held and the mouse button held at a GUI point (top-left origin), or null.</summary>
		public static void SetInput (IEnumerable<KeyCode> held, Vector2? mouseAtGui)
		{
			keys = new HashSet<KeyCode>(held);
			mouse = mouseAtGui.HasValue;
			if (mouse)
				mouseAt = mouseAtGui.Value;
		}

		/// <summary>Destroys every object, then builds the level, or ends the run when it has no builder.</summary>
		public static void Load (string level)
		{
			foreach (GameObject go in GameObject.all.ToArray())
				if (go.transform.parent == null)
					Object.Destroy(go);
			invokes.Clear();
			touching.Clear();
			pendingLevel = null;
			Application.loadedLevelName = level;
			loaded.Add(level);
			Action build;
			if (levels.TryGetValue(level, out build))
				build();
			else
				ended = true;
		}

		public static void Frame ()
		{
			foreach (MonoBehaviour b in Live())
				if (!b.started && b.gameObject.activeInHierarchy && b.enabled)
				{
					b.started = true;
					b.Call("Start");
				}
			Send("FixedUpdate");
			Send("Update");
			foreach (Due due in invokes.FindAll(d => d.time <= Time.time))
			{
				invokes.Remove(due);
				if (due.target)
					due.target.Call(due.method);
			}
			Triggers();
			GUI.Begin();
			Send("OnGUI");
			Time.now += Time.deltaTime;
			lastKeys = new HashSet<KeyCode>(keys);
			lastMouse = mouse;
			if (pendingLevel != null)
				Load(pendingLevel);
		}

		/// <summary>Sends a message with arguments to every awake behaviour, as the engine does for OnApplicationPause.</summary>
		public static void Send (string message, params object[] args)
		{
			foreach (MonoBehaviour b in Live())
				if (b.started && b.gameObject.activeInHierarchy && b.enabled && !b.destroyed)
					b.Call(message, args);
		}

		static List<MonoBehaviour> Live ()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in GameObject.all.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour)
							live.Add((MonoBehaviour)c);
			return live;
		}

		/// <summary>OnTriggerEnter to both objects when two active colliders, one a trigger, begin to overlap.</summary>
		static void Triggers ()
		{
			List<Collider> all = new List<Collider>();
			foreach (GameObject go in GameObject.all)
				if (go.activeInHierarchy)
					all.AddRange(go.components.FindAll(c => c is Collider).ConvertAll(c => (Collider)c));
			touching.RemoveWhere(p => !all.Contains(p.Item1) || !all.Contains(p.Item2) || !p.Item1.Overlaps(p.Item2));
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if ((all[i].isTrigger || all[j].isTrigger) && all[i].Overlaps(all[j]) && touching.Add((all[i], all[j])))
					{
						Enter(all[i], all[j]);
						Enter(all[j], all[i]);
					}
		}

		static void Enter (Collider self, Collider other)
		{
			if (!self.gameObject.activeInHierarchy)
				return;
			foreach (Component c in self.gameObject.components.ToArray())
				if (c is MonoBehaviour && ((MonoBehaviour)c).awoken)
					((MonoBehaviour)c).Call("OnTriggerEnter", other);
		}
	}
}
