// Stand-in for the Unity engine, which can't be had here: only the members the game's scripts call,
// plus the few fields the start (example/) sets to feed a frame. It does the engine's real work the
// scripts rely on (button hits, key presses, time scale, rotation, messages) and writes one line to
// standard output for each thing the player would see or hear. It draws, plays and loads nothing.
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

		public static void Destroy(Object obj)
		{
			Console.WriteLine("Destroy " + obj.name);
		}

		internal static string Format(params float[] values)
		{
			return string.Join(" ", Array.ConvertAll(values, v => v.ToString("0.##", CultureInfo.InvariantCulture)));
		}
	}

	public class GameObject : Object
	{
		public string tag;
		List<Component> components = new List<Component>();

		public GameObject()
		{
			AddComponent<Transform>();
		}

		public Transform transform { get { return GetComponent<Transform>(); } }

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		// Calls the method of that name, private or public, on each script of this object.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components.ToArray())
			{
				var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		// Runs the coroutine to its first yield; nothing in the game needs it resumed.
		public void StartCoroutine(IEnumerator routine)
		{
			routine.MoveNext();
		}
	}

	public class Transform : Component
	{
		public Vector3 eulerAngles;

		public void Rotate(Vector3 eulers)
		{
			eulerAngles = new Vector3(eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z);
			Console.WriteLine("Rotate " + gameObject.name + " " + Format(eulerAngles.x, eulerAngles.y, eulerAngles.z));
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("PlayOneShot " + clip.name);
		}
	}

	public class AudioClip : Object
	{
	}

	public class Texture2D : Object
	{
	}

	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 v, float d)
		{
			return new Vector3(v.x * d, v.y * d, v.z * d);
		}
	}

	// GUI coordinates: origin at the top left, y downward.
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

		public bool Contains(float px, float py)
		{
			return px >= x && px < x + width && py >= y && py < y + height;
		}
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture2D image)
		{
			Console.WriteLine("DrawTexture " + image.name);
		}

		// True when this frame's click lies inside position and no earlier button has taken it.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Console.WriteLine("Button " + style.name + " " + Object.Format(position.x, position.y, position.width, position.height));
			if (Input.click == null || !position.Contains(Input.click.Value.x, Input.click.Value.y))
				return false;
			Input.click = null;
			return true;
		}
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class Time
	{
		public static float timeScale = 1;
		// Set by the start: the length of this frame in seconds.
		public static float frameLength;
		public static float deltaTime { get { return frameLength * timeScale; } }
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		// Set by the start for one frame: the key that went down and the point clicked.
		public static KeyCode? keyDown;
		public static (float x, float y)? click;

		public static bool GetKeyDown(KeyCode key)
		{
			return keyDown == key;
		}
	}

	public static class Application
	{
		// Set when the script loads a level or quits; the level would load on the next frame.
		public static bool leaving;

		public static void LoadLevel(int index)
		{
			Console.WriteLine("LoadLevel " + index);
			leaving = true;
		}

		public static void Quit()
		{
			Console.WriteLine("Quit");
			leaving = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large
	}

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle value)
		{
			style = value;
		}

		public static void StartActivityIndicator()
		{
			Console.WriteLine("ActivityIndicator " + style);
		}

		public static void StopActivityIndicator()
		{
			Console.WriteLine("ActivityIndicator stopped");
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}
}
