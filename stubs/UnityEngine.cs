// Stand-in for the Unity engine, which is not rebuilt: it renders nothing and writes each call as a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		/// <summary>
		/// Only writes a log line; Unity would also destroy the object, at the end of the current
		/// frame.
		/// </summary>
		public static void Destroy(Object obj) => Engine.Log("Destroy " + obj.name);
	}
	public class Texture : Object { }
	public class AnimationClip : Object { }
	public class GameObject : Object { }
	public class GUIStyle
	{
		public string name;
	}
	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}
	public class Component : Object
	{
		public Animation animation;
	}
	public class Transform : Component { }
	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get => on;
			set
			{
				on = value;
				Engine.Log(name + (value ? " enabled" : " disabled"));
			}
		}
	}
	public class Animation : Behaviour
	{
		public void Stop(string clip) => Engine.Log(name + " stops " + clip);
	}
	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public MonoBehaviour() => Engine.scripts.Add(this);
		public static void print(object message) => Engine.Log(message.ToString());
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
		internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}
	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		public override string ToString() => string.Format("({0:0}, {1:0}, {2:0}, {3:0})", x, y, width, height);
	}
	public static class Screen
	{
		public static int width, height;
		/// <summary>
		/// Sets the size at once and ignores fullscreen; in Unity the new resolution takes effect
		/// only after the current frame.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}
	public static class GUI
	{
		public static GUISkin skin;
		public static void DrawTexture(Rect position, Texture image) => Engine.Log("DrawTexture " + position + " " + image.name);
		public static bool Button(Rect position, string text, GUIStyle style) => Button(position, style.name);
		public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image.name);
		static bool Button(Rect r, string name)
		{
			Engine.Log("Button " + r + " " + name);
			return Engine.clickX >= r.x && Engine.clickX < r.x + r.width && Engine.clickY >= r.y && Engine.clickY < r.y + r.height;
		}
	}
	public static class Application
	{
		/// <summary>
		/// Only logs the index; Unity would load that scene.
		/// </summary>
		public static void LoadLevel(int index) => Engine.Log("LoadLevel " + index);
	}
	public static class PlayerPrefs
	{
		public static string GetString(string key) => Engine.prefs.TryGetValue(key, out string value) ? value : "";
		/// <summary>
		/// Keeps values only in memory for the run; Unity also writes them to disk.
		/// </summary>
		public static void SetString(string key, string value) => Engine.prefs[key] = value;
	}
	// The host's side: its clock, scripts and saved prefs, and the frame loop.
	public static class Engine
	{
		public static float time, clickX, clickY;
		public static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		public static Dictionary<string, string> prefs = new Dictionary<string, string>();
		static List<(IEnumerator routine, float due)> waiting = new List<(IEnumerator, float)>();
		public static void Log(string line) => Console.WriteLine(time.ToString("0.000", CultureInfo.InvariantCulture) + " " + line);
		// Runs the frame at the given time; a click at NaN hits nothing.
		public static void Frame(float seconds, float x = float.NaN, float y = float.NaN)
		{
			time = seconds;
			clickX = x;
			clickY = y;
			foreach (MonoBehaviour script in scripts.ToArray())
			{
				if (script.enabled && !script.started)
				{
					script.started = true;
					script.Call("Start");
				}
			}
			foreach (var wait in waiting.ToArray())
			{
				if (wait.due <= time)
				{
					waiting.Remove(wait);
					Resume(wait.routine);
				}
			}
			foreach (MonoBehaviour script in scripts.ToArray())
			{
				if (script.enabled)
					script.Call("OnGUI");
			}
		}
		// Runs a coroutine to its next yield; a WaitForSeconds holds it until the clock passes it.
		public static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				waiting.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}
}
