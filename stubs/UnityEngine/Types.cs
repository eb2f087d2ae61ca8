// Stand-in for the engine's value types and static services (Vector2, Vector3, Color, Mathf, Random,
// Time, PlayerPrefs, Application, Debug, Input, Camera, WaitForSeconds, WWW, Social): only the members
// that the game's scripts and the host loop call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator * (Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b) : this(r, g, b, 1) {}

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		/// <summary>"r g b a", as the host prints a colour.</summary>
		public override string ToString ()
		{
			return string.Join(" ", new[] { r, g, b, a }.Select(f => f.ToString(CultureInfo.InvariantCulture)));
		}
	}

	public static class Mathf
	{
		public const float PI = (float) Math.PI;

		public static float Sin (float f) { return (float) Math.Sin(f); }
		public static float Abs (float f) { return Math.Abs(f); }
		public static float Floor (float f) { return (float) Math.Floor(f); }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>max is excluded.</summary>
		public static int Range (int min, int max) { return random.Next(min, max); }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		internal static float time;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>Kept in a file between starts, a line "key=value" each; unknown keys read 0.</summary>
	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, int> values = new Dictionary<string, int>();

		internal static void Load (string path)
		{
			file = path;
			values = File.Exists(path)
				? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
				: new Dictionary<string, int>();
		}

		public static int GetInt (string key)
		{
			return values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (string name) { Host.pendingLevel = name; }
		public static void OpenURL (string url) { Host.Say("open " + url); }

		public static void Quit ()
		{
			Host.Say("quit");
			Host.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Host.Say("log " + message); }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool held, down, up;

		public static bool GetMouseButtonDown (int button) { return down; }
		public static bool GetMouseButtonUp (int button) { return up; }
		public static bool GetMouseButton (int button) { return held; }
	}

	/// <summary>A 720 x 1280 pixel screen, 100 pixels to the world unit, centred on the camera.</summary>
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return GameObject.FindWithTag("MainCamera").GetComponent<Camera>(); }
		}

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			Vector3 at = transform.position;
			return new Vector3(at.x + (p.x - 360) / 100, at.y + (p.y - 640) / 100, at.z);
		}
	}

	/// <summary>A real HTTP GET through .NET's HttpClient (which honours http_proxy); bytes is empty when it fails.</summary>
	public class WWW
	{
		public byte[] bytes;

		public WWW (string url)
		{
			try
			{
				using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
					bytes = client.GetByteArrayAsync(url).GetAwaiter().GetResult();
			}
			catch (Exception)
			{
				bytes = new byte[0];
			}
		}
	}

	/// <summary>
	/// Stand-in for the game service behind Unity's Social API: a local player signs in at once, the
	/// best score reported to each leaderboard id is kept while the program runs, and showing the
	/// boards prints them.
	/// </summary>
	public static class Social
	{
		public static LocalUser localUser = new LocalUser();
		internal static Dictionary<string, long> boards = new Dictionary<string, long>();

		public static void ReportScore (long score, string board, Action<bool> callback)
		{
			if (!boards.TryGetValue(board, out long best) || score > best)
				boards[board] = score;
			callback(true);
		}

		public static void ShowLeaderboardUI ()
		{
			Host.Say("leaderboard");
			foreach (KeyValuePair<string, long> board in boards)
				Host.Say("leaderboard " + board.Key + ": " + board.Value);
		}
	}

	public class LocalUser
	{
		public void Authenticate (Action<bool> callback)
		{
			Host.Say("signed in");
			callback(true);
		}
	}
}
