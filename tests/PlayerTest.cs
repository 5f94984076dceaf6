// Each test is a fresh run of the player: the saved settings and the run's statics are cleared,
// then it loads a scene and types commands. The engine state is static, so tests run one at a time.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class PlayerTest
{
	protected readonly StringWriter output = new StringWriter();
	
	protected PlayerTest()
	{
		PlayerPrefs.saved.Clear();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Input.leftButton = false;
		Engine.quit = false;
		MenuButtons.firstTimeMenu = false;
		SoundJerkControll.check = false;
		System.Console.SetOut(output);
	}
	
	protected static void Start(int scene, params string[] commands)
	{
		Player.Start(scene);
		Type(commands);
	}
	
	protected static void Type(params string[] commands)
	{
		foreach (string command in commands)
			Player.Command(command);
	}
	
	protected static GameObject Find(string name) => Engine.objects.Find(obj => obj.name == name);
	
	protected static bool On(string name) => Find(name).activeSelf;
	
	protected static T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();
	
	protected static int Pref(string key) => PlayerPrefs.GetInt(key);
	
	protected static int Count(string name) => Engine.objects.FindAll(obj => obj.name == name).Count;
}
