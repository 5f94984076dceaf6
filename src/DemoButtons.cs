/*
 * Runs the in-game HUD of a helicopter level. It turns on the saved helicopter, applies the saved
 * sound setting and time scale, and handles the pause, resume, restart, menu, next and camera
 * buttons. Update polls every frame: it starts or pauses the helicopter sound to follow
 * Time.timeScale, and reacts once to a mission fail or complete screen by hiding the HUD and
 * showing ads. Pausing and the fail screen freeze play by setting Time.timeScale to 0, and Resume
 * and Start set it back to 1. Each button plays its click sound only when the saved isSound value
 * is 1.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class DemoButtons : MonoBehaviour{
	
	public  GameObject pausedButton, reStartButton, resumeButton, camButton;
	public 	GameObject guiScreen, pausedScreen, missionFailScreen, missionCompleteScreen;
	public 	GameObject loadingScreen;
	public  GameObject heli1,heli2,heli3,heli4;
	public Text totalHits;
	public GameObject cam1, cam2, cam3;
	/// <summary>
	/// Set once an end screen has made its ad calls, so Update does not repeat them every frame;
	/// Start clears it for each loaded scene.
	/// </summary>
	public bool adCheck;
	/// <summary>
	/// Static, so it is shared by every instance; Start fills it from the AudioSource on the object
	/// tagged Player.
	/// </summary>
	[System.NonSerialized]public  static AudioSource heliSound;
	/// <summary>
	/// True while heliSound should be playing; Update flips it whenever time stops or starts again.
	/// </summary>
	public bool soundCheck;
	public  AudioClip buttonSound;
	
	public virtual void  Awake (){
		// Only saved values 1 to 4 turn on a helicopter; any other value leaves all four as they
		// are set in the scene.
		if(PlayerPrefs.GetInt("HeliSelected") == 1)
		{
			heli1.active = true;
		}
		else if(PlayerPrefs.GetInt("HeliSelected") == 2)
		{
			heli2.active = true;
		}
		else if(PlayerPrefs.GetInt("HeliSelected") == 3)
		{
			heli3.active = true;
		}
		else if(PlayerPrefs.GetInt("HeliSelected") == 4)
		{
			heli4.active = true;
		}
	}
	
	public virtual void  Start (){
		loadingScreen.active = false;
		adCheck = false;
		heliSound = (AudioSource)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(AudioSource));
		soundCheck = false;
		// Time.timeScale carries over across scene loads, so a reload after pausing or failing
		// would otherwise start frozen.
		Time.timeScale = 1;
		// A saved value other than 0 or 1 leaves the listener volume unchanged.
		if(PlayerPrefs.GetInt("isSound") == 0)
		{
			AudioListener.volume = 0;
		}
		else if(PlayerPrefs.GetInt("isSound") == 1)
		{
			AudioListener.volume = 1;
		}
		
		
		AdsManager.SharedObject().HideBanner();
		AdsManager.SharedObject().HideAdmobInterstitial();
		AdsManager.SharedObject().HideHeyzapInterstitial();
		AdsManager.SharedObject().HideLeadboltInterstitial();
	}
	
	public virtual void  Update (){
		 
		 // HELISOUND CONTROL START
		if (Time.timeScale == 0 && soundCheck == true)
		{
			heliSound.Pause();
			heliSound.volume = 0;
			soundCheck = false;
		}
		
		if (Time.timeScale >0 && soundCheck == false){
			heliSound.Play();
			heliSound.volume = 1;
			soundCheck = true;
		}
		// HELISOUND CONTROL END
		
		// MISSIONFAILED SCREEN CONTROL START
		if(missionFailScreen.active == true && adCheck == false)
		{
			guiScreen.active = false;
			adCheck = true;
			AdsManager.SharedObject().ShowBanner();
			AdsManager.SharedObject().HideAdmobInterstitial();
			AdsManager.SharedObject().ShowHeyzapInterstitial();
			AdsManager.SharedObject().HideLeadboltInterstitial();
		}
		// MISSIONFAILED SCREEN CONTROL END
		
		// MISSIONCOMPLETE SCREEN CONTROL START
		if(missionCompleteScreen.active == true && adCheck == false)
		{
			guiScreen.active = false;
			adCheck = true;
			AdsManager.SharedObject().ShowBanner();
			AdsManager.SharedObject().HideAdmobInterstitial();
			AdsManager.SharedObject().ShowHeyzapInterstitial();
			AdsManager.SharedObject().HideLeadboltInterstitial();
		}
		// MISSIONCOMPLETE SCREEN CONTROL END
		
		// STOPTIME CONTROL START
		if(missionFailScreen.active == true)
		{
			// Freezes time two seconds after the fail screen appears; Invoke counts scaled time,
			// which keeps running until StopTime sets it to 0.
			Invoke("StopTime",2);
		}
		// STOPTIME CONTROL END
		
		// ESCAPE BUTTON START
		if (Input.GetKeyDown(KeyCode.Escape) && !pausedScreen.active&& !missionCompleteScreen.active && !missionFailScreen.active)
		{ 
			Paused(); 
		}
		else if(Input.GetKeyDown(KeyCode.Escape) && pausedScreen.active == true)
		{ 
			Resume();
		}
		// ESCAPE BUTTON END
		
	}
	
	public virtual void  ReStart (){
		if(PlayerPrefs.GetInt("isSound") == 1)
		{
			audio.PlayOneShot(buttonSound);
		}
		loadingScreen.active = true;
		Application.LoadLevel(Application.loadedLevel);
		AdsManager.SharedObject().HideBanner();
		AdsManager.SharedObject().HideAdmobInterstitial();
		AdsManager.SharedObject().HideHeyzapInterstitial();
		AdsManager.SharedObject().HideLeadboltInterstitial();
	}
	
	public virtual void  Paused (){
		if(PlayerPrefs.GetInt("isSound") == 1)
		{
			audio.PlayOneShot(buttonSound);
		}
		Time.timeScale = 0;
		pausedScreen.active = true;
		guiScreen.active = false;
		AdsManager.SharedObject().ShowBanner();
		AdsManager.SharedObject().HideAdmobInterstitial();
		AdsManager.SharedObject().HideHeyzapInterstitial();
		AdsManager.SharedObject().ShowLeadboltInterstitial();
		
	}
	
	public virtual void  Resume (){
		if(PlayerPrefs.GetInt("isSound") == 1)
		{
			audio.PlayOneShot(buttonSound);
		}
		Time.timeScale = 1;
		pausedScreen.active = false;
		guiScreen.active = true;
		AdsManager.SharedObject().HideBanner();
		AdsManager.SharedObject().HideAdmobInterstitial();
		AdsManager.SharedObject().HideHeyzapInterstitial();
		AdsManager.SharedObject().HideLeadboltInterstitial();
	}
	
	public virtual void  Menu (){
		if(PlayerPrefs.GetInt("isSound") == 1)
		{
			audio.PlayOneShot(buttonSound);
		}
		// Stores 2 under ShowMission, where Next stores 1, before loading scene 0.
		PlayerPrefs.SetInt("ShowMission",2);
		loadingScreen.active = true;
		Application.LoadLevel(0);
		AdsManager.SharedObject().HideBanner();
		AdsManager.SharedObject().HideAdmobInterstitial();
		AdsManager.SharedObject().HideHeyzapInterstitial();
		AdsManager.SharedObject().HideLeadboltInterstitial();
	}
	
	public virtual void  Next (){
		if(PlayerPrefs.GetInt("isSound") == 1)
		{
			audio.PlayOneShot(buttonSound);
		}
		PlayerPrefs.SetInt("ShowMission",1);
		loadingScreen.active = true;
		Application.LoadLevel(0);
	}
	
	public virtual void  Camera (){
		if(PlayerPrefs.GetInt("isSound") == 1)
		{
			audio.PlayOneShot(buttonSound);
		}
		// Steps cam1 to cam2, cam2 to cam3 and cam3 back to cam1; if no camera is active, nothing
		// changes.
		if(cam1.active == true)
		{
			cam2.active = true;
			cam1.active = false;
			cam3.active = false;
		}
		else if(cam2.active == true)
		{
			cam3.active = true;
			cam2.active = false;
			cam1.active = false;
		}
		else if(cam3.active == true)
		{
			cam1.active = true;
			cam2.active = false;
			cam3.active = false;
		}
	}
	
	public virtual void  StopTime (){
		Time.timeScale = 0;
	}
	
	public virtual void  Main (){
	}
}
