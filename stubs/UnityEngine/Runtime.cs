// Plain stand-in of the Unity engine's runtime services (UnityEngine), not the engine: input,
// screen, time, saved settings, scene loading, sound and the GUI and camera members the scripts
// call. Nothing is drawn or played; what would be is recorded.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public enum KeyCode { C = 99 }

	public static class Input {
		static readonly HashSet<int> buttons = new HashSet<int>();
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		/// <summary>Set by the host.</summary>
		public static Vector3 mousePosition { get; set; }

		public static bool GetMouseButtonDown(int button) { return buttons.Contains(button); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

		/// <summary>Stand-in only: a press that counts in the next frame the host runs.</summary>
		public static void PressMouseButton(int button) { buttons.Add(button); }
		/// <summary>Stand-in only: a key press that counts in the next frame the host runs.</summary>
		public static void PressKey(KeyCode key) { keys.Add(key); }

		internal static void EndFrame() {
			buttons.Clear();
			keys.Clear();
		}
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 800;
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		public static float time { get; internal set; }
	}

	/// <summary>Saved settings, kept in memory.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) {
			object v;
			return prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static float GetFloat(string key) {
			object v;
			return prefs.TryGetValue(key, out v) && v is float ? (float)v : 0;
		}
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Application {
		/// <summary>The scene last asked for; the host builds the scene that goes with it.</summary>
		public static string loadedLevelName { get; private set; }
		/// <summary>Stand-in only: the last address opened.</summary>
		public static string openedURL { get; private set; }

		public static void LoadLevel(string name) { loadedLevelName = name; }
		public static void OpenURL(string url) { openedURL = url; }
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;
		/// <summary>Stand-in only: how often Play was called.</summary>
		public int playCount;

		public void Play() {
			isPlaying = true;
			playCount++;
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class RenderSettings {
		public static Material skybox;
	}

	/// <summary>Empty placeholder.</summary>
	public class Material : Object { }

	/// <summary>Empty placeholder.</summary>
	public class Texture2D : Object { }

	public class GUITexture : Behaviour {
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		/// <summary>Where it is drawn: the position as a fraction of the screen, the scale as a share of it, plus the inset.</summary>
		public Rect GetScreenRect() {
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y,
				s.x * Screen.width + pixelInset.width, s.y * Screen.height + pixelInset.height);
		}
	}

	public class GUIText : Behaviour {
		public string text;
		public int fontSize;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;

		/// <summary>A perspective view from the camera's transform; z is the distance in front of it.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			float halfHeight = (float)Math.Tan(fieldOfView * Math.PI / 360) * p.z;
			float halfWidth = halfHeight * Screen.width / Screen.height;
			Vector3 local = new Vector3((p.x / Screen.width * 2 - 1) * halfWidth, (p.y / Screen.height * 2 - 1) * halfHeight, p.z);
			return transform.position + transform.rotation * local;
		}
	}
}
