// player/'s builds of the game's scenes, made from code as the engine would load them: each script
// on an object, each public field still empty wired to an object named after it (the prefab of
// that name where there is one; a Text field gets an object with a Text), in the active state of
// a fresh start. 0 is the menu, 1 and 2 the level, 3 the effects kit's placement scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Objects made by Prefab: out of Engine.objects so they do not run, but kept so Wire fills
	/// their scripts' fields and Part finds them by name; emptied at each Build.
	/// </summary>
	static List<GameObject> prefabs = new List<GameObject>();
	
	/// <summary>
	/// Scenes 1 and 2 share one build; any other index returns false, and Engine.Load then keeps
	/// the scene it had.
	/// </summary>
	public static bool Build(int scene)
	{
		prefabs.Clear();
		if (scene == 0)
			Menu();
		else if (scene == 1 || scene == 2)
			Level();
		else if (scene == 3)
			Kit();
		else
			return false;
		return true;
	}
	
	static void Menu()
	{
		Make("SoundJerkControll").AddComponent<SoundJerkControll>();
		GameObject heli = Make("heli");
		heli.AddComponent<HeliTakeOffMenu>();
		heli.AddComponent<Animation>();
		heli.AddComponent<animationHeli>();
		heli.AddComponent<MenuHeliMove>();
		GameObject camera = Make("mainCamera");
		camera.tag = "MainCamera";
		camera.AddComponent<AudioSource>();
		camera.AddComponent<keyMouseOrbit>().target = heli.transform;
		Make("MenuButtons").AddComponent<AudioSource>().gameObject.AddComponent<MenuButtons>();
		Make("Buttons").AddComponent<Buttons>();
		Make("FadeIn1").AddComponent<FadeIn1>();
		// Twelve names, three per heli, e.g. mi24Camera, mi24SideBar and mi24ButtonHover; Wire
		// turns these off with the rest, so each must exist by then, made here or by Part for a
		// field of that name.
		string[] heliViews = new[] { "mi24", "mi17", "cobra", "tiger" }.SelectMany(heliName => new[] { heliName + "Camera", heliName + "SideBar", heliName + "ButtonHover" }).ToArray();
		Wire(heliViews.Concat(new[] { "missionScreen", "loadingScreen", "missionButtons", "purchasedButton", "cashOut", "heliSelectionScreen", "priceBar",
			"quitScreen", "heliAnim1", "heliAnim2", "shopCamera", "shopBackButton", "shopDoneButton" }).ToArray());
	}
	
	static void Level()
	{
		// The references that follow the player point at the heli that HeliSelected names; on a
		// first run started here, where none is named yet, at heli1, which GameControll turns on.
		int selected = Math.Max(1, PlayerPrefs.GetInt("HeliSelected"));
		GameObject heli = null;
		for (int i = 1; i <= 4; i++)
		{
			GameObject one = Make("heli" + i, 12, 1.5f, 0);
			one.tag = "Player";
			one.AddComponent<AudioSource>();
			moveThis flight = one.AddComponent<moveThis>();
			flight.translationSpeedY = 0;
			flight.translationSpeedZ = 10;
			one.AddComponent<HeliAI>();
			if (i == selected)
				heli = one;
		}
		// Box takes the centre, then the full size: the ground's top is at y 0 and the ceiling
		// spans y 2 to 3, around the helis at y 1.5; wallLeft reaches x 11.9 and wallRight starts
		// at 12.1, a 0.2-wide gap around x 12.
		Box("ground", "Ground", 12, -0.5f, 50000, 40, 1, 100000);
		Box("wallRight", "Collider", 17.1f, 1.5f, 50020, 10, 3, 100000);
		Box("wallLeft", "Collider", 6.9f, 1.5f, 50040, 10, 3, 100000);
		Box("wallAbove", "Collider", 12, 2.5f, 50000, 40, 1, 100000);
		moveThis rocket = Prefab("rocket").AddComponent<moveThis>();
		rocket.translationSpeedY = 0;
		rocket.translationSpeedZ = 50;
		rocket.gameObject.AddComponent<destroyThisTimed>();
		GameObject camera = Make("mainCamera", 12, 4, -5);
		camera.tag = "MainCamera";
		camera.AddComponent<CameraFollow>().Target = heli.transform;
		Make("GameControll").AddComponent<GameControll>().heli = heli;
		GameObject enemy = Make("enemyHeli", 12, 20, 100);
		enemy.AddComponent<EnemyHeliControl>().playerHeli = heli;
		enemy.AddComponent<Enemy_Shooting>().player = heli;
		Make("missilePost1", 20, 0, 150).AddComponent<ShootMissle1>();
		Make("missilePost2", 4, 0, 250).AddComponent<ShootMissle2>();
		Make("track1", 12, 0, 0).AddComponent<TrackShifting>().heli = heli.transform;
		Make("track2", 12, 0, 953).AddComponent<TrackShifting>().heli = heli.transform;
		GameObject car = Make("car", 16, 0.5f, 100);
		car.transform.eulerAngles = new Vector3(0, 90, 0);
		car.AddComponent<Traffic_Right>().playerHeli = heli;
		Make("DemoButtons").AddComponent<AudioSource>().gameObject.AddComponent<DemoButtons>();
		// heli1 to heli4, mainCamera and enemyHeli are on this off list too, so the level starts
		// with them inactive and none of their scripts woken.
		Wire("heli1", "heli2", "heli3", "heli4", "mainCamera", "enemyHeli", "pausedScreen", "missionFailScreen", "missionCompleteScreen",
			"loadingScreen", "cam2", "cam3");
	}
	
	static void Kit()
	{
		// A 20 by 20 floor whose top is at y 0, under a camera that looks straight down from y 20.
		Box("ground", "Untagged", 0, -0.5f, 0, 20, 1, 20);
		GameObject camera = Make("mainCamera", 0, 20, 0);
		camera.tag = "MainCamera";
		// Pitch 90 turns forward (0, 0, 1) to (0, -1, 0), so the screen centre (400, 240) casts a
		// ray straight down that meets the ground at the origin.
		camera.transform.eulerAngles = new Vector3(90, 0, 0);
		camera.AddComponent<Camera>();
		GameObject debris = Prefab("debris");
		moveThisAdvanced fall = debris.AddComponent<moveThisAdvanced>();
		fall.translationSpeedY = 5;
		fall.translationSpeedXRnd = 4;
		fall.translationSpeedZRnd = 4;
		fall.forceX = 1;
		fall.dampening = 0.95f;
		debris.AddComponent<destroyThisTimed>().destroyTime = 2;
		GameObject ring = Prefab("ring");
		scaleThisTimed grow = ring.AddComponent<scaleThisTimed>();
		grow.scale = 3;
		grow.delayBeforeBegin = 0.5f;
		grow.scaleUpTime = 0.5f;
		grow.remainScaled = 1;
		grow.scaleDownTime = 0.5f;
		rotateThis spin = ring.AddComponent<rotateThis>();
		spin.rotationSpeedX = 0;
		spin.rotationSpeedY = 90;
		ring.AddComponent<destroyThisTimed>().destroyTime = 3;
		GameObject blast = Prefab("blast");
		blast.AddComponent<moveThis>();
		blast.AddComponent<AudioSource>();
		blast.AddComponent<AnimSound>();
		blast.AddComponent<destroyThisTimed>().destroyTime = 1;
		Raycast placer = Make("Raycast").AddComponent<Raycast>();
		placer.moveThis = Make("marker");
		placer.createThis = new[] { debris, ring, blast };
		Make("activateWithDelay").AddComponent<activateWithDelay>();
		Wire("activateThis");
	}
	
	/// <summary>
	/// The GameObject constructor adds the object to Engine.objects, so everything made here joins
	/// the scene under construction.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, z);
		return obj;
	}
	
	/// <summary>
	/// An object kept out of the running scene, for Instantiate.
	/// </summary>
	static GameObject Prefab(string name)
	{
		GameObject obj = Make(name);
		Engine.objects.Remove(obj);
		prefabs.Add(obj);
		return obj;
	}
	
	static void Box(string name, string tag, float x, float y, float z, float width, float height, float depth)
	{
		GameObject obj = Make(name, x, y, z);
		obj.tag = tag;
		// The box is centred on the object's position, so it reaches half of each size to either
		// side.
		obj.AddComponent<BoxCollider>().size = new Vector3(width, height, depth);
	}
	
	/// <summary>
	/// Wires the empty public fields of every script, then turns the named objects off.
	/// </summary>
	static void Wire(params string[] inactive)
	{
		// Copied to an array first, since Part can make objects during the loop; only null
		// reference fields are filled.
		foreach (GameObject obj in Engine.objects.Concat(prefabs).ToArray())
			foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour>())
				foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					if (field.GetValue(script) == null)
						field.SetValue(script, Part(field.Name, field.FieldType));
		foreach (string name in inactive)
			Engine.objects.Find(obj => obj.name == name).SetActive(false);
	}
	
	static object Part(string name, Type type)
	{
		if (type == typeof(AudioClip) || type == typeof(Texture2D))
			return Activator.CreateInstance(type);
		// Fields of any other type that is neither a GameObject nor a component, such as strings
		// or arrays, stay null.
		if (type != typeof(GameObject) && !type.IsSubclassOf(typeof(Component)))
			return null;
		// Looks in the scene, then in the prefabs, then makes an object named after the field, so
		// fields of the same name on different scripts share one object.
		GameObject obj = Engine.objects.Concat(prefabs).FirstOrDefault(one => one.name == name) ?? Make(name);
		// For a component type the object's existing one is reused or one is added: a Text field
		// named priceBar yields object priceBar with a Text.
		return type == typeof(GameObject) ? obj : obj.GetComponent(type) ?? obj.AddComponent(type);
	}
}
