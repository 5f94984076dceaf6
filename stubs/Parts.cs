// Stand-in for the rest of the Unity engine that src/ calls: time, GUI, sound, animation, saved
// settings and the application. Nothing is drawn or heard; each keeps the state that the scripts
// set, for player/'s show command and the tests.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space
	{
		World,
		Self
	}
	
	public static class Time
	{
		public static float timeScale = 1;
		
		public static float deltaTime => Engine.frame * timeScale;
		
		public static float timeSinceLevelLoad => (float)Engine.clock;
	}
	
	public static class Debug
	{
		/// <summary>Draws nothing: there is no renderer.</summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}
	
	public class Texture2D : Object
	{
	}
	
	public static class GUI
	{
		public static int depth;
		public static Color color = new Color(1, 1, 1, 1);
		/// <summary>The colour of the last texture drawn since the scene loaded.</summary>
		public static Color drawn;
		
		public static void DrawTexture(Rect position, Texture2D image)
		{
			drawn = color;
		}
	}
	
	public class AudioClip : Object
	{
	}
	
	public static class AudioListener
	{
		public static float volume = 1;
	}
	
	public class AudioSource : Component
	{
		public bool isPlaying;
		public float volume = 1;
		public int oneShots;
		
		public void Play()
		{
			isPlaying = true;
		}
		
		public void Pause()
		{
			isPlaying = false;
		}
		
		public void PlayOneShot(AudioClip clip)
		{
			oneShots++;
		}
	}
	
	public class Animation : Component
	{
		public string lastPlayed;
		
		public void Play(string animation)
		{
			lastPlayed = animation;
		}
	}
	
	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}
	
	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		public static SortedDictionary<string, int> saved = new SortedDictionary<string, int>();
		
		public static int GetInt(string key) => saved.GetValueOrDefault(key);
		
		public static void SetInt(string key, int value)
		{
			saved[key] = value;
		}
		
		public static bool HasKey(string key) => saved.ContainsKey(key);
		
		public static void Save()
		{
		}
	}
	
	public static class Application
	{
		public static int loadedLevel => Engine.level;
		
		/// <summary>Replaces the scene with player/'s build of that index at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.pending = index;
		}
		
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
		
		public static void Quit()
		{
			Engine.quit = true;
		}
	}
	
	public class GUIText : Component
	{
		public string text;
	}
	
	public class RectTransform : Transform
	{
	}
	
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
	
	public class Scrollbar : Component
	{
	}
}
