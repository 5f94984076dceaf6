// The menu scene (0).
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Scene 0 holds the main buttons, heli selection, missions, shop and quit screens.
/// </summary>
public class MenuTests : PlayerTest
{
	[Fact]
	public void FirstStartSavesDefaultsPlaysMusicAndShowsBanner()
	{
		// The harness cleared the saved prefs, so this load is a first start, and each default
		// below must have been written.
		Start(0);
		foreach ((string key, int value) in new[] { ("FirstTime", 1), ("HeliSelected", 1), ("isSound", 1), ("isMusic", 1), ("LevelNo", 1), ("LevelClear", 0), ("Cash", 0) })
		{
			Assert.True(PlayerPrefs.HasKey(key), key);
			Assert.Equal(value, Pref(key));
		}
		Assert.True(Get<AudioSource>("mainCamera").isPlaying);
		Assert.True(On("musicOn") && !On("musicOff") && On("soundOn") && !On("soundOff"));
		// The cash label carries a leading space.
		Assert.Equal(" 0", Get<Text>("cash").text);
		Assert.True(AdsManager.SharedObject().banner);
	}
	
	[Fact]
	public void SelectionOpensOnStoredHeliAndCyclesWithPrices()
	{
		Start(0);
		// The prefs are set after load, so Play reads them: HeliSelected 4 opens on the tiger, and
		// Cobra counts as bought.
		PlayerPrefs.SetInt("HeliSelected", 4);
		PlayerPrefs.SetInt("Cobra_Purchased", 1);
		Type("click MenuButtons.Play");
		Assert.True(On("heliSelectionScreen") && On("tigerCamera") && On("tigerSideBar") && On("tigerButtonHover"));
		// The unbought tiger at 52000 shows its price bar and purchase button and hides the
		// mission buttons.
		Assert.Equal("52000", Get<Text>("price").text);
		Assert.True(On("priceBar") && On("purchasedButton") && !On("missionButtons"));
		// Next walks tiger, mi24, mi17, cobra. Mi24 shows no price bar and shows the mission
		// buttons. Mi17 costs 18000 and shows the purchase button. The bought cobra shows the
		// mission buttons and hides the purchase button.
		Type("click MenuButtons.Btn_Next");
		Assert.True(On("mi24Camera") && !On("tigerCamera") && !On("priceBar") && On("missionButtons"));
		Type("click MenuButtons.Btn_Next");
		Assert.True(On("mi17Camera") && On("purchasedButton"));
		Assert.Equal("18000", Get<Text>("price").text);
		Type("click MenuButtons.Btn_Next");
		Assert.True(On("cobraCamera") && !On("priceBar") && On("missionButtons") && !On("purchasedButton"));
		// Three Previous clicks walk back from cobra to tiger.
		Type("click MenuButtons.Btn_previous", "click MenuButtons.Btn_previous", "click MenuButtons.Btn_previous");
		Assert.True(On("tigerCamera") && !On("mi24Camera"));
		Type("click MenuButtons.SelectionBack");
		Assert.True(!On("heliSelectionScreen") && !On("tigerCamera") && On("buttons") && On("mainCamera"));
	}
	
	[Fact]
	public void PurchaseNeedsCashThenTakesPriceAndOwnsHeli()
	{
		// Play and then one Next from the default heli reach the MI17 entry. With 0 cash, the
		// purchase fails and cashOut is still shown at 1.9 s but gone at 2.0 s.
		Start(0, "click MenuButtons.Play", "click MenuButtons.Btn_Next", "click MenuButtons.Purchase");
		Assert.True(On("cashOut"));
		Assert.Equal(0, Pref("MI17_Purchased"));
		Type("wait 1.9");
		Assert.True(On("cashOut"));
		Type("wait 0.1");
		Assert.False(On("cashOut"));
		// With 20000 cash, buying the 18000 MI17 leaves 2000 and switches the price text to OWNED.
		PlayerPrefs.SetInt("Cash", 20000);
		Type("click MenuButtons.Purchase");
		Assert.Equal(2000, Pref("Cash"));
		Assert.Equal(1, Pref("MI17_Purchased"));
		Assert.Equal(" 2000", Get<Text>("cash").text);
		Assert.Equal("OWNED", Get<Text>("price").text);
		Assert.True(On("missionButtons") && !On("purchasedButton") && !On("cashOut"));
	}
	
	[Fact]
	public void PurchaseTakesExactPriceAndLeavesMI24Alone()
	{
		// A purchase on the default heli takes nothing and shows no cashOut.
		PlayerPrefs.SetInt("Cash", 34000);
		Start(0, "click MenuButtons.Play", "click MenuButtons.Purchase");
		Assert.Equal(34000, Pref("Cash"));
		Assert.False(On("cashOut"));
		// Previous from the default reaches the tiger; 52000 is more than 34000, so cashOut shows
		// and nothing is bought.
		Type("click MenuButtons.Btn_previous", "click MenuButtons.Purchase");
		Assert.True(On("cashOut"));
		Assert.Equal(0, Pref("Tiger_Purchased"));
		// Previous from the tiger wraps to the cobra, which costs exactly 34000 and leaves 0.
		Type("click MenuButtons.Btn_previous", "click MenuButtons.Purchase");
		Assert.Equal(0, Pref("Cash"));
		Assert.Equal(1, Pref("Cobra_Purchased"));
	}
	
	[Fact]
	public void MissionsStoreHeliUnlockByLevelClearAndLoadLevels()
	{
		// LevelClear 2 is expected to unlock missions 2 and 3 and keep lock4.
		PlayerPrefs.SetInt("LevelClear", 2);
		PlayerPrefs.SetInt("Tiger_Purchased", 1);
		// StartMission stores the shown heli, the tiger, as HeliSelected 4.
		Start(0, "click MenuButtons.Play", "click MenuButtons.Btn_previous", "click MenuButtons.StartMission");
		Assert.Equal(4, Pref("HeliSelected"));
		Assert.True(On("missionScreen") && !On("heliSelectionScreen"));
		Assert.True(!On("lock2") && !On("lock3") && On("lock4"));
		Type("click MenuButtons.MissionBack");
		Assert.True(!On("missionScreen") && On("heliSelectionScreen"));
		Type("click MenuButtons.StartMission");
		// Level3 is called directly and needs a 0.02 s step before scene 1 is reported, while the
		// Level4 click below has scene 2 loaded with no wait.
		Get<MenuButtons>("MenuButtons").Level3();
		Assert.True(On("loadingScreen") && !On("missionScreen"));
		Assert.Equal(3, Pref("LevelNo"));
		Type("wait 0.02");
		Assert.Equal(1, Engine.level);
		Start(0, "click MenuButtons.Play", "click MenuButtons.StartMission", "click MenuButtons.Level4");
		Assert.Equal(4, Pref("LevelNo"));
		Assert.Equal(2, Engine.level);
	}
	
	[Fact]
	public void SoundAndMusicSwitches()
	{
		Start(0);
		AudioSource clicks = Get<AudioSource>("MenuButtons"), music = Get<AudioSource>("mainCamera");
		// The two off clicks play no one-shot, and the count reaches 2 only after both on clicks.
		// Music off both stops the source and zeroes its volume.
		Type("click MenuButtons.SoundOff", "click MenuButtons.MusicOff");
		Assert.Equal(0, clicks.oneShots);
		Assert.Equal(0, Pref("isSound") + Pref("isMusic"));
		Assert.True(!music.isPlaying && music.volume == 0);
		Assert.True(On("soundOff") && !On("soundOn") && On("musicOff") && !On("musicOn"));
		Type("click MenuButtons.SoundOn", "click MenuButtons.MusicOn");
		Assert.Equal(2, clicks.oneShots);
		Assert.True(music.isPlaying && music.volume == 1);
		Assert.True(On("soundOn") && !On("soundOff") && On("musicOn") && !On("musicOff"));
	}
	
	[Fact]
	public void EscapeOpensAndClosesQuitScreenAndBacksOutOfScreens()
	{
		// Escape on the main buttons opens the quit screen and stops both the music and time.
		// Escape again or QuitNo undoes both.
		Start(0, "key Escape");
		AudioSource music = Get<AudioSource>("mainCamera");
		Assert.True(On("quitScreen") && !On("buttons") && !music.isPlaying);
		Assert.Equal(0, Time.timeScale);
		Type("key Escape");
		Assert.True(!On("quitScreen") && On("buttons") && music.isPlaying);
		Assert.Equal(1, Time.timeScale);
		Type("key Escape", "click MenuButtons.QuitNo");
		Assert.True(!On("quitScreen") && On("buttons") && music.isPlaying);
		Assert.Equal(1, Time.timeScale);
		// On sub-screens, Escape backs out one step at a time, missions to selection to main
		// buttons, and never opens the quit screen.
		Type("click MenuButtons.Play", "click MenuButtons.StartMission", "key Escape");
		Assert.True(!On("missionScreen") && On("heliSelectionScreen") && !On("quitScreen"));
		Type("key Escape");
		Assert.True(!On("heliSelectionScreen") && On("buttons") && On("mainCamera") && !On("quitScreen"));
		Type("click MenuButtons.QuitYes");
		Assert.True(Engine.quit);
	}
	
	[Fact]
	public void MoreShareAndRateUsTellWhereTheyGo()
	{
		// The console is captured by the harness, so only the URL prefixes are checked. Each of
		// the three buttons plays one click.
		Start(0, "click MenuButtons.More", "click MenuButtons.Share", "click MenuButtons.RateUs");
		string said = output.ToString();
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=", said);
		Assert.Contains("share ", said);
		Assert.Contains("OpenURL market://details?id=", said);
		Assert.Equal(3, Get<AudioSource>("MenuButtons").oneShots);
	}
	
	[Fact]
	public void BackFromLevelOpensMissionsOrSelectionUntilNextRun()
	{
		PlayerPrefs.SetInt("Cobra_Purchased", 1);
		// Two Previous clicks from the default reach the cobra. Next inside Level1 returns to
		// scene 0 on the mission screen with the cobra camera, and ShowMission reads 0 again.
		Start(0, "click MenuButtons.Play", "click MenuButtons.Btn_previous", "click MenuButtons.Btn_previous", "click MenuButtons.StartMission", "click MenuButtons.Level1", "click DemoButtons.Next");
		Assert.Equal(0, Engine.level);
		Assert.True(On("missionScreen") && On("cobraCamera") && !On("mainCamera"));
		Assert.Equal(0, Pref("ShowMission"));
		// Menu inside Level2 returns to heli selection instead.
		Type("click MenuButtons.Level2", "click DemoButtons.Menu");
		Assert.True(On("heliSelectionScreen") && On("cobraCamera") && !On("missionScreen"));
		// With firstTimeMenu cleared, a reload opens on the main buttons, and ShowMission is still
		// 0.
		MenuButtons.firstTimeMenu = false;
		Start(0);
		Assert.True(!On("heliSelectionScreen") && !On("missionScreen") && On("buttons"));
		Assert.Equal(0, Pref("ShowMission"));
	}
	
	[Fact]
	public void ShopMenuButtonsAndMissileLabel()
	{
		Start(0);
		// The missile count is set after load and read when the shop opens.
		PlayerPrefs.SetInt("TotalMissile", 7);
		Type("click Buttons.Shop");
		Assert.Equal("Total Missile : 7", Get<Text>("totalMissile").text);
		Assert.True(On("shopCamera") && On("shopBackButton") && On("shopDoneButton") && !On("menuCamera") && !On("playButton"));
		Type("click Buttons.ShopBack");
		Assert.True(!On("shopCamera") && !On("shopBackButton") && !On("shopDoneButton") && On("menuCamera") && On("playButton"));
		Type("click Buttons.Play");
		Assert.True(On("heliAnim1") && On("heliAnim2") && !On("heliMenu") && !On("playButton") && !On("menuCamera"));
	}
	
	[Fact]
	public void MenuHeliTakesOffRotorTurnsFadeClearsAndOrbitMoves()
	{
		Start(0);
		// Loading plays HeliTakeOff and draws the overlay at alpha 0.8. Clearing lastPlayed and
		// waiting 0.06 s shows the take-off is not replayed.
		Animation takeOff = Get<Animation>("heli");
		Assert.Equal("HeliTakeOff", takeOff.lastPlayed);
		Assert.Equal(0.8f, GUI.drawn.a, 3);
		takeOff.lastPlayed = null;
		Type("wait 0.06");
		Assert.Null(takeOff.lastPlayed);
		// Both blades turn 80 degrees in 0.06 s, about 1333 degrees per second.
		Assert.Equal(80, Find("blade").transform.eulerAngles.y, 2);
		Assert.Equal(80, Find("tailBlade").transform.eulerAngles.x, 2);
		Assert.False(SoundJerkControll.check);
		Transform orbit = Find("mainCamera").transform;
		// The orbit starts at yaw 359, and a 180-pixel drag turns it to 1, a change of 2 degrees.
		Assert.Equal(359, orbit.eulerAngles.y, 2);
		Type("touch 100 200", "touch 280 200");
		Assert.Equal(1, orbit.eulerAngles.y, 2);
		// Scrolling by 5 sets the distance to 10. A pinch from 400 pixels apart to 200 apart then
		// sets it to 15.
		Type("scroll 5");
		Assert.Equal(10, orbit.position.magnitude, 3);
		Type("touch 300 300 700 300", "touch 300 300 500 300");
		Assert.Equal(15, orbit.position.magnitude, 3);
		// By 3 s the overlay is clear, check is set and the listener volume is 1. A second
		// SoundJerkControll copy leaves the volume at 1 after 1.1 s.
		Type("wait 3");
		Assert.Equal(0, GUI.drawn.a);
		Assert.True(SoundJerkControll.check);
		Assert.Equal(1, AudioListener.volume);
		Object.Instantiate(Find("SoundJerkControll"), orbit.position, orbit.rotation);
		Type("wait 1.1");
		Assert.Equal(1, AudioListener.volume);
	}
}
