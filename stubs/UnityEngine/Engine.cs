// A stand-in for the Unity engine, which these machines lack: time, screen, application, input,
// sound and the other engine parts that the scripts call.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;
		public static float time { get { return (float)now; } }
		/// <summary>The fixed length of a frame, which the host sets.</summary>
		public static float deltaTime = 1f / 30f;
	}

	public static class Debug
	{
		public static void Log (object message) { Host.logs.Add(message.ToString()); }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName { get; internal set; }
		public static string dataPath { get { return Path.Combine(Directory.GetCurrentDirectory(), "Assets"); } }
		/// <summary>The level loads at the end of the frame, as the engine does it.</summary>
		public static void LoadLevel (string name) { Host.pendingLevel = name; }
	}

	public static class Input
	{
		public static bool GetKey (KeyCode key) { return Host.keys.Contains(key); }
		public static bool GetKeyDown (KeyCode key) { return Host.keys.Contains(key) && !Host.lastKeys.Contains(key); }
		public static bool GetKeyUp (KeyCode key) { return !Host.keys.Contains(key) && Host.lastKeys.Contains(key); }
		public static bool GetMouseButton (int button) { return button == 0 && Host.mouse; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && Host.mouse && !Host.lastMouse; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && !Host.mouse && Host.lastMouse; }
		/// <summary>In pixels from the bottom-left corner, as the engine gives it.</summary>
		public static Vector3 mousePosition { get { return new Vector3(Host.mouseAt.x, Screen.height - Host.mouseAt.y, 0f); } }
	}

	/// <summary>Kept in memory, and written by Save to PlayerPrefs.txt in the working folder, where a later launch reads them.</summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs
		{
			get
			{
				if (prefs == null)
				{
					prefs = new Dictionary<string, int>();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file))
							prefs[line.Substring(0, line.IndexOf('='))] = int.Parse(line.Substring(line.IndexOf('=') + 1));
				}
				return prefs;
			}
		}

		public static void SetInt (string key, int value) { Prefs[key] = value; }
		public static int GetInt (string key, int defaultValue = 0) { int value; return Prefs.TryGetValue(key, out value) ? value : defaultValue; }

		public static void Save ()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pref in Prefs)
				lines.Add(pref.Key + "=" + pref.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public static class QualitySettings
	{
		static int level;
		public static void SetQualityLevel (int index) { level = index; }
		public static int GetQualityLevel () { return level; }
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class AudioClip : Object
	{
	}

	/// <summary>Keeps whether it plays; a sound plays until it is stopped.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }

		/// <summary>Plays the clip on a new "One shot audio" object at that point.</summary>
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			GameObject shot = new GameObject("One shot audio");
			shot.transform.position = position;
			AudioSource source = shot.AddComponent<AudioSource>();
			source.clip = clip;
			source.Play();
		}
	}

	/// <summary>A box of that size around its transform's position.</summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);
		public bool isTrigger;

		internal bool Overlaps (Collider other)
		{
			Vector3 d = transform.position - other.transform.position;
			return System.Math.Abs(d.x) * 2f < size.x + other.size.x
				&& System.Math.Abs(d.y) * 2f < size.y + other.size.y
				&& System.Math.Abs(d.z) * 2f < size.z + other.size.z;
		}
	}

	public class Rigidbody : Component
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
		public float minEmission, maxEmission;
	}

	public struct RaycastHit
	{
		public float distance;
		public Vector3 normal;
		public Transform transform;
	}

	public static class Physics
	{
		/// <summary>
		/// Straight-down rays only: the nearest top of a collider box on the mask below the origin,
		/// within distance.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (GameObject go in GameObject.all)
				if (go.activeInHierarchy && (layerMask & (1 << go.layer)) != 0)
					foreach (Collider box in go.components.FindAll(c => c is Collider))
					{
						Vector3 p = box.transform.position;
						float below = origin.y - (p.y + box.size.y / 2f);
						if (System.Math.Abs(origin.x - p.x) * 2f <= box.size.x && System.Math.Abs(origin.z - p.z) * 2f <= box.size.z
							&& below >= 0f && below <= distance && (!found || below < hitInfo.distance))
						{
							found = true;
							hitInfo = new RaycastHit { distance = below, normal = Vector3.up, transform = box.transform };
						}
					}
			return found;
		}
	}
}
