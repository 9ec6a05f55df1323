// Stand-in for Unity's value types and static services that the game's scripts call: Vector3, Quaternion,
// Color, Time, Random, PlayerPrefs (in memory for the run), Input, Application, Debug, QualitySettings,
// RenderSettings and Handheld. What a person would see of them is printed through Engine.Show.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}

	public struct Quaternion
	{
		/// <summary>
		/// Only Euler angles are kept, without the x, y, z and w components of Unity's Quaternion.
		/// </summary>
		public Vector3 eulerAngles;
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color black => new Color(0f, 0f, 0f);
		public static Color red => new Color(1f, 0f, 0f);
		public static Color green => new Color(0f, 1f, 0f);
		public static Color yellow => new Color(1f, 0.92f, 0.016f);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0:0.##},{1:0.##},{2:0.##}", r, g, b);
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1f;
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		public static void InitState(int seed) => generator = new System.Random(seed);
		public static int Range(int minInclusive, int maxExclusive) => maxExclusive <= minInclusive ? minInclusive : generator.Next(minInclusive, maxExclusive);
		public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static void DeleteKey(string key) => values.Remove(key);
		public static void DeleteAll() => values.Clear();
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
	}

	public static class Application
	{
		public static string loadedLevelName => Engine.SceneName;
		public static void LoadLevel(int index) => Engine.RequestScene(Engine.BuildOrder[index]);
		public static void LoadLevel(string name) => Engine.RequestScene(name);
		public static void OpenURL(string url) => Engine.Show("url " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Show("log " + message);
	}

	public static class QualitySettings
	{
		static int level = 4;
		public static int GetQualityLevel() => level;
		public static void SetQualityLevel(int index)
		{
			level = index;
			Engine.Show("quality level " + index);
		}
	}

	public static class RenderSettings
	{
		public static float ambientIntensity = 1f;
	}

	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }

	public static class Handheld
	{
		public static void Vibrate() => Engine.Show("vibration");
		/// <summary>
		/// The background colour and control mode are ignored; only the path is printed, where
		/// Unity plays the movie full screen.
		/// </summary>
		public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode) => Engine.Show("movie " + path);
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// Returns nothing, where Unity returns an AsyncOperation.
		/// </summary>
		public static void LoadSceneAsync(string sceneName) => Engine.RequestScene(sceneName);
	}
}
