// Stand-in for the engine's value types and static services: vectors, time, input, screen, application, physics queries.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return string.Format("({0:0.00}, {1:0.00})", x, y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 back { get { return new Vector3(0, 0, -1); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

		public static Quaternion AngleAxis(float angle, Vector3 axis) {
			double half = angle * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion { x = axis.x * s, y = axis.y * s, z = axis.z * s, w = (float)Math.Cos(half) };
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit2D {
		public Collider2D collider;
	}

	public struct LayerMask {
		static List<string> layers = new List<string>();
		public int value;
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
		public static implicit operator int(LayerMask mask) { return mask.value; }

		/// <summary>
		/// Bits go to names in first-use order, so any name gets one, unlike Unity, which reads
		/// layers from the project settings.
		/// </summary>
		public static int GetMask(params string[] layerNames) {
			int mask = 0;
			foreach (string layer in layerNames) {
				if (!layers.Contains(layer)) layers.Add(layer);
				mask |= 1 << layers.IndexOf(layer);
			}
			return mask;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android, LinuxPlayer }

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine {
		internal MonoBehaviour owner;
		internal string name;
		internal System.Collections.IEnumerator routine;
		internal object wait;
		internal double until;
		internal int ranAt;
		internal bool done;
	}

	// Reads a file: URL, or an http: URL on this machine, before the first yield.
	public class WWW {
		static HttpClient http = new HttpClient();
		public Texture2D texture;
		public string error;
		public bool isDone = true;

		/// <summary>
		/// Loads at once in the constructor with isDone already true, unlike Unity's WWW, which
		/// loads in the background.
		/// </summary>
		public WWW(string url) {
			try {
				Uri uri = new Uri(url);
				if (!uri.IsFile && !uri.IsLoopback) throw new InvalidOperationException("only file: and loopback URLs are reachable");
				texture = new Texture2D(0, 0) { data = uri.IsFile ? File.ReadAllBytes(uri.LocalPath) : http.GetByteArrayAsync(uri).Result };
			} catch (Exception e) {
				error = e.Message;
			}
		}
	}

	public static class Mathf {
		public static float Repeat(float t, float length) { return t - (float)Math.Floor(t / length) * length; }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Max(0, Math.Min(1, t)); }
	}

	public static class Random {
		internal static System.Random generator = new System.Random();
		public static int Range(int min, int max) { return max > min ? generator.Next(min, max) : min; }
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// No smoothing: the value equals deltaTime, unlike Unity.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float time { get { return (float)Host.now; } }
		public static float timeSinceLevelLoad { get { return (float)Host.sinceLoad; } }
		public static float realtimeSinceStartup { get { return (float)Host.real; } }
	}

	public static class Screen {
		/// <summary>
		/// Fixed size, whereas Unity reports the real window.
		/// </summary>
		public static int width = 1920, height = 1080;
	}

	public static class Input {
		public static Touch[] touches { get { return Host.touches; } }
		public static bool GetButtonDown(string buttonName) { return Host.buttons.Contains(buttonName); }
	}

	public static class GUI {
		public static Color color = Color.white;
		public static bool Button(Rect position, string text) { return Host.click.HasValue && position.Contains(Host.click.Value); }
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }
		/// <summary>
		/// Always Linux here, whatever the machine.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/') + "/Data"; } }
		/// <summary>
		/// Same folder as dataPath, unlike Unity, which gives a separate writable folder.
		/// </summary>
		public static string persistentDataPath { get { return dataPath; } }

		public static void LoadLevel(string name) { Host.pendingLevel = name; }

		public static void Quit() {
			Console.WriteLine("Application.Quit");
			// Only prints and sets a flag the host can read, whereas Unity ends the player.
			Host.quit = true;
		}
	}

	public static class Physics2D {
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
			// direction is ignored: the first live collider whose bounds hold the origin counts as
			// hit, unlike Unity, which casts a ray along direction.
			foreach (Collider2D c in Host.Live<Collider2D>())
				if (Host.Holds(Host.Bounds(c), origin)) return new RaycastHit2D { collider = c };
			return new RaycastHit2D();
		}
	}
}
