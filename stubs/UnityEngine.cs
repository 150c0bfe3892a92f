// Stand-in for the Unity engine (UnityEngine), which is not here and is not rebuilt: only the members
// the scripts call, plus Engine, the host's part (an empty scene, the clock, frames). No renderer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// Not Unity's API: what the engine does around the scripts.
	public static class Engine
	{
		class Pending { public float due; public Action action; }
		static readonly List<Pending> pending = new List<Pending>();

		internal static void Schedule(float delay, Action action)
		{
			pending.Add(new Pending { due = Time.time + delay, action = action });
		}

		// As loading a scene does: no objects, and nothing of the last scene still to run.
		public static void LoadEmptyScene()
		{
			GameObject.scene.Clear();
			pending.Clear();
		}

		// One frame, the clock moved on by seconds: what fell due runs at its own time, then
		// Start (once), Update and OnGUI of every script, with the mouse as Input.SetMouse left it.
		public static void Frame(float seconds)
		{
			float end = Time.time + seconds;
			for (Pending next; (next = pending.Where(p => p.due <= end).OrderBy(p => p.due).FirstOrDefault()) != null; )
			{
				pending.Remove(next);
				Time.time = next.due;
				next.action();
			}
			Time.time = end;
			MonoBehaviour[] scripts = GameObject.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour script in scripts.Where(s => !s.startCalled))
			{
				script.startCalled = true;
				GameObject.Call(script, "Start", null);
			}
			foreach (MonoBehaviour script in scripts)
				GameObject.Call(script, "Update", null);
			foreach (MonoBehaviour script in scripts)
				GameObject.Call(script, "OnGUI", null);
			Input.EndFrame();
		}
	}

	public static class Debug
	{
		// Everything logged, for the host to read back.
		public static readonly List<string> lines = new List<string>();

		public static void Log(object message)
		{
			lines.Add("" + message);
			Console.WriteLine("{0,6:0.00}s  {1}", Time.time, message);
		}
	}

	public class GameObject
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public readonly string name;
		public readonly Transform transform = new Transform();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return scene.Find(o => o.name == name);
		}

		public GUITexture guiTexture { get { return components.OfType<GUITexture>().FirstOrDefault(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, object value = null)
		{
			// A message that no component answers is dropped silently here, while Unity's default
			// logs an error.
			foreach (Component component in components.ToArray())
				Call(component, methodName, value);
		}

		internal static void Call(Component component, string methodName, object value)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component
	{
		internal bool startCalled;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(time, delegate { GameObject.Call(this, methodName, null); });
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 localPosition { get { return position; } set { position = value; } }
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Color color = Color.white;

		// Bottom-left pixels, as Input.mousePosition.
		public Rect GetScreenRect()
		{
			return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Component
	{
		public int fontSize;
		public string text;
	}

	public class Texture2D { }

	public class Font { }

	public struct Matrix4x4 { }

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
		public Font font;
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public float xMin { get { return x; } }
		public float yMin { get { return y; } }

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Input
	{
		static bool held, down, up;
		public static Vector3 mousePosition { get; private set; }

		/// <summary>
		/// Only button 0 is ever reported here; Unity also reports the right and middle buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }

		// The host's part: the mouse as the next frame finds it.
		public static void SetMouse(Vector3 position, bool pressed)
		{
			mousePosition = position;
			down = pressed && !held;
			up = !pressed && held;
			held = pressed;
		}

		internal static void EndFrame()
		{
			down = up = false;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed here, where Unity reports the real window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Time
	{
		public static float time { get; internal set; }
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180.0);
		public const float Rad2Deg = (float)(180.0 / Math.PI);
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Abs(float f) { return Math.Abs(f); }
	}

	public static class Application
	{
		/// <summary>
		/// Always false in this stub; in Unity it is true when running inside the editor.
		/// </summary>
		public static bool isEditor { get { return false; } }

		public static void LoadLevel(string name)
		{
			// Only logs the name: unlike Unity, no scene is loaded, so the current objects keep
			// running.
			Debug.Log("LoadLevel " + name);
		}

		public static void OpenURL(string url)
		{
			// Logs instead of opening the address in a browser as Unity does.
			Debug.Log("OpenURL " + url);
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
		/// <summary>
		/// Draws nothing; Unity draws the texture during OnGUI.
		/// </summary>
		public static void DrawTexture(Rect position, Texture2D image) { }
	}

	public static class GUIUtility
	{
		/// <summary>
		/// Leaves GUI.matrix unchanged, where Unity rotates it about the pivot.
		/// </summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory for the run only; Unity saves PlayerPrefs to disk between runs.
		/// </summary>
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) { return values.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}
}
