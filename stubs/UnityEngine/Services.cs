// Stand-in for the Unity engine: logging, the player's services, scene loading, saved
// preferences, input and the Java bridge. What would reach the outside world is printed.
using System.Linq;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			World.Print("Log: " + message);
		}

		public static void LogError(object message)
		{
			World.Print("Error: " + message);
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			World.Load(name);
		}

		public static void LoadLevel(int index)
		{
			World.Load("#" + index);
		}

		public static void OpenURL(string url)
		{
			World.Print("OpenURL " + url);
		}

		public static void Quit()
		{
			World.Print("Application.Quit");
			World.quit = true;
		}
	}

	public static class PlayerPrefs
	{
		public static int GetInt(string key)
		{
			return World.GetPref(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			return World.GetPref(key, defaultValue);
		}

		public static void SetInt(string key, int value)
		{
			World.SetPref(key, value);
		}
	}

	// What the host set for the current frame.
	public static class Input
	{
		public static Vector3 mousePosition
		{
			get { return World.mousePosition; }
		}

		public static bool GetKey(KeyCode key)
		{
			return World.keys.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			// Keys last only one frame here, so GetKeyDown and GetKey agree; in Unity, GetKey
			// stays true for as long as the key is held.
			return World.keys.Contains(key);
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && World.mouseHeld;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && World.mouseDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && World.mouseUp;
		}

		public static float GetAxis(string axisName)
		{
			return axisName == "Mouse X" ? World.axisX : axisName == "Mouse Y" ? World.axisY : 0;
		}
	}

	// There is no Java VM here: calls are printed and return the default value.
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
		}

		public void Call(string methodName, params object[] args)
		{
			World.Print("AndroidJavaObject " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public T Call<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return default(T);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single,
		Additive
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			World.Load(sceneName);
		}

		public static void LoadScene(int sceneBuildIndex)
		{
			World.Load("#" + sceneBuildIndex);
		}

		public static void LoadScene(string sceneName, LoadSceneMode mode)
		{
			// The mode is ignored, so an additive load still clears the scene as a single load
			// would; Unity keeps the current objects on an additive load.
			World.Load(sceneName);
		}
	}
}
