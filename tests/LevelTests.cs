// The level scenes (1 and 2).
using UnityEngine;
using Xunit;

/// <summary>
/// Level scenes are engine scenes 1 and 2, and the menu is scene 0.
/// </summary>
public class LevelTests : PlayerTest
{
	[Fact]
	public void LevelStartsWithSelectedHeliAndHidesAds()
	{
		// The prefs are set after the menu has loaded but before Level4 is clicked, so the level
		// reads HeliSelected 3 and isSound 0.
		Start(0);
		PlayerPrefs.SetInt("HeliSelected", 3);
		PlayerPrefs.SetInt("isSound", 0);
		Type("click MenuButtons.Level4");
		// Level4 loads engine scene 2, not scene 4.
		Assert.Equal(2, Engine.level);
		Assert.True(On("heli3") && !On("heli1") && !On("heli2") && !On("heli4"));
		Assert.True(On("mainCamera") && On("enemyHeli") && !On("GameControll") && !On("heliAnim"));
		// isSound 0 sets the listener volume to 0, yet the chosen heli's own source is still
		// playing.
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Get<AudioSource>("heli3").isPlaying);
		AdsManager ads = AdsManager.SharedObject();
		Assert.False(ads.banner || ads.heyzap || ads.leadbolt || ads.admob);
		// The camera sits 5 units behind the heli on z.
		Assert.Equal(Find("heli3").transform.position.z - 5, Find("mainCamera").transform.position.z, 3);
	}
	
	[Fact]
	public void PauseResumeCameraAndRestartButtons()
	{
		PlayerPrefs.SetInt("isSound", 1);
		// Pausing stops time and the engine sound and shows the banner and leadbolt ads. Escape
		// toggles pause both ways, and each 0.02 s wait lets one frame run after the key.
		Start(1, "click DemoButtons.Paused");
		AudioSource engine = Get<AudioSource>("heli1");
		AdsManager ads = AdsManager.SharedObject();
		Assert.Equal(0, Time.timeScale);
		Assert.True(On("pausedScreen") && !On("guiScreen") && !engine.isPlaying && ads.banner && ads.leadbolt);
		Type("key Escape", "wait 0.02");
		Assert.Equal(1, Time.timeScale);
		Assert.True(!On("pausedScreen") && On("guiScreen") && engine.isPlaying && !ads.banner && !ads.leadbolt);
		Type("key Escape", "wait 0.02");
		Assert.True(On("pausedScreen") && !engine.isPlaying);
		Type("click DemoButtons.Resume");
		Assert.True(On("guiScreen") && engine.isPlaying);
		// Four one-shots match the four pause and resume actions so far: the Paused click, two
		// Escapes and the Resume click.
		Assert.Equal(4, Get<AudioSource>("DemoButtons").oneShots);
		// Each Camera click moves on one camera: cam1 to cam2, cam2 to cam3, then cam3 back to
		// cam1.
		Type("click DemoButtons.Camera");
		Assert.True(On("cam2") && !On("cam1") && !On("cam3"));
		Type("click DemoButtons.Camera");
		Assert.True(On("cam3") && !On("cam2"));
		Type("click DemoButtons.Camera");
		Assert.True(On("cam1") && !On("cam3"));
		// After ReStart, timeSinceLevelLoad reads 0.02 rather than continuing from the 1 s wait,
		// so the clock restarts with the reload.
		Type("wait 1", "click DemoButtons.ReStart");
		Assert.Equal(1, Engine.level);
		Assert.Equal(0.02f, Time.timeSinceLevelLoad, 3);
	}
	
	[Fact]
	public void MissionEndShowsAdsOnceAndFailStopsTimeTwoSecondsLater()
	{
		AdsManager ads = AdsManager.SharedObject();
		// Turning on a result screen hides the GUI and shows the banner and heyzap ads. Resume
		// hides them again and leaves time running.
		Start(1, "active missionCompleteScreen on");
		Assert.True(!On("guiScreen") && ads.banner && ads.heyzap);
		Type("click DemoButtons.Resume", "wait 2.5");
		Assert.True(On("guiScreen") && !ads.banner && !ads.heyzap);
		Assert.Equal(1, Time.timeScale);
		Start(1, "active missionFailScreen on");
		Assert.True(!On("guiScreen") && ads.banner && ads.heyzap);
		// After a fail, time is still running at 1.9 s and has stopped by 2.0 s.
		Type("wait 1.9");
		Assert.Equal(1, Time.timeScale);
		Type("wait 0.1");
		Assert.Equal(0, Time.timeScale);
	}
	
	[Fact]
	public void HeliFliesOnKeptOffWallsAndGroundWithTrackAndTraffic()
	{
		// At 0.5 s the heli is at z 5.2 and height 1.08, and the car is at z 87.
		Start(1, "wait 0.5");
		Transform heli = Find("heli1").transform, car = Find("car").transform;
		Assert.Equal(5.2f, heli.position.z, 2);
		Assert.Equal(1.08f, heli.position.y, 3);
		Assert.Equal(heli.position.z - 5, Find("mainCamera").transform.position.z, 3);
		Assert.Equal(87, car.position.z, 2);
		// The heli's x is expected just under 12 at 2.1 s and just over 12 at 4.1 s. In the same
		// 3.6 s the car moves 710 units (87 to 797), about 197 units per second.
		Type("wait 1.6");
		Assert.InRange(heli.position.x, 11.9f, 11.99f);
		Type("wait 2");
		Assert.InRange(heli.position.x, 12.001f, 12.1f);
		Assert.Equal(797, car.position.z, 2);
		// With the ground off, the heli sinks to 0.12 within 0.3 s. With it back on, the heli
		// climbs to 0.24 within 0.2 s.
		Type("active ground off", "wait 0.3");
		Assert.Equal(0.12f, heli.position.y, 3);
		Type("active ground on", "wait 0.2");
		Assert.Equal(0.24f, heli.position.y, 3);
		// Moving the heli to z 700 repositions the tracks to z 1906 and 953 after one frame.
		heli.position = new Vector3(12, 1, 700);
		Type("wait 0.02");
		Assert.Equal(1906, Find("track1").transform.position.z);
		Assert.Equal(953, Find("track2").transform.position.z);
	}
	
	[Fact]
	public void EnemyKeepsAheadFiresOnTimeAndStopsWhenDestroyed()
	{
		// Two rockets exist at load. One is expected to cover 50 units in 1 s along the unit
		// direction from missilePost1 toward (12, 1.5, 0).
		Start(1);
		Transform enemy = Find("enemyHeli").transform, heli = Find("heli1").transform;
		Transform rocket = Find("rocket(Clone)").transform;
		Vector3 start = rocket.position, aim = new Vector3(12, 1.5f, 0) - Find("missilePost1").transform.position;
		Assert.Equal(2, Count("rocket(Clone)"));
		Type("wait 1");
		Vector3 flown = rocket.position - start;
		Assert.Equal(50, flown.magnitude, 1);
		Assert.Equal(0, (flown * (1 / flown.magnitude) - aim * (1 / aim.magnitude)).magnitude, 3);
		// All rockets are gone at 7.9 s and one reappears by 8.1 s. The enemy is then 100 units
		// ahead on z, and both its timers read between 8 and 8.12.
		Type("wait 6.9");
		Assert.Equal(0, Count("rocket(Clone)"));
		Type("wait 0.2");
		Assert.Equal(1, Count("rocket(Clone)"));
		Assert.Equal(heli.position.z + 100, enemy.position.z, 3);
		EnemyHeliControl control = Get<EnemyHeliControl>("enemyHeli");
		Assert.InRange(control.timeSinceLastPos, 8, 8.12f);
		Assert.InRange(control.timeSinceLastPosX, 8, 8.12f);
		// The next cycle repeats: no rocket at 13.1 s and one by 15.1 s.
		Type("wait 5");
		Assert.Equal(0, Count("rocket(Clone)"));
		Type("wait 2");
		Assert.Equal(1, Count("rocket(Clone)"));
		// Forty samples, half a second apart, check that the enemy stays within y 15 to 35 and x 0
		// to 25 for 20 s.
		for (int i = 0; i < 40; i++)
		{
			Type("wait 0.5");
			Assert.InRange(enemy.position.y, 15, 35);
			Assert.InRange(enemy.position.x, 0, 25);
		}
		// Once the enemy is destroyed, no rocket remains 13 s later.
		Object.Destroy(enemy.gameObject, 0);
		Type("wait 13");
		Assert.Equal(0, Count("rocket(Clone)"));
	}
}
