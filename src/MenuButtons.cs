/*
 * Runs the main menu: it seeds default PlayerPrefs on launch, reflects the sound and music
 * settings on toggle objects, and moves between the main buttons, helicopter selection, mission
 * selection and quit screens by switching GameObjects on and off. The helicopter choice lives in
 * which of four camera objects is active; StartMission reads that into "HeliSelected", and
 * Purchase reads it to decide what to buy. Start reopens the mission or selection screen according
 * to "ShowMission", and Update maps the Escape key onto the same screen changes and shows or hides
 * the ad banner.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class MenuButtons : MonoBehaviour
{
	public GameObject musicOn;
	public GameObject musicOff;
	public GameObject soundOn;
	public GameObject soundOff;
	
	public GameObject missionScreen;
	
	public RectTransform container;
	public float target;
	public Scrollbar scroll;
	
	/// <summary>
	/// Lock overlays on the mission buttons for levels 2 to 4, hidden by StartMission according to
	/// "LevelClear".
	/// </summary>
	public GameObject lock2;
	public GameObject lock3;
	public GameObject lock4;
	
	public GameObject buttons;
	
	public GameObject loadingScreen;
	
	public GameObject missionButtons;
	public GameObject purchasedButton;
	
	public GameObject cashOut;
	
	public GameObject heliSelectionScreen;
	
	/// <summary>
	/// Each helicopter has a camera, side bar and hover highlight; exactly one camera is left
	/// active by the *_Button methods, and that active camera is the selection state read
	/// elsewhere.
	/// </summary>
	public GameObject mi24Camera;
	public GameObject mi24SideBar;
	public GameObject mi24ButtonHover;
	
	public GameObject mi17Camera;
	public GameObject mi17SideBar;
	public GameObject mi17ButtonHover;
	
	public GameObject cobraCamera;
	public GameObject cobraSideBar;
	public GameObject cobraButtonHover;
	
	public GameObject tigerCamera;
	public GameObject tigerSideBar;
	public GameObject tigerButtonHover;
	
	public GameObject priceBar;
	public Text price;
	public Text cash;
	
	public GameObject mainCamera;
	
	/// <summary>
	/// Static, so every instance shares the same AudioSource, which Start looks up.
	/// </summary>
	public static AudioSource menuMusic;
	public AudioClip buttonSound;
	public GameObject quitScreen;
	/// <summary>
	/// Static, so it keeps its value across scene loads for the rest of the run, unlike instance
	/// fields.
	/// </summary>
	public static bool firstTimeMenu;
	
	public virtual void Awake () 
	{
		// Time.timeScale carries over between scenes, so it is reset here in case the quit screen
		// or another scene left it at 0.
		Time.timeScale = 1;
		AudioListener.volume = 1;
		
		if(!PlayerPrefs.HasKey("FirstTime"))
		{
			PlayerPrefs.SetInt("FirstTime", 0);
			PlayerPrefs.Save();
		}
		
		// On the very first launch the stored helicopter defaults to 1, so Start and Play always
		// find a valid choice.
		if(PlayerPrefs.GetInt("FirstTime") == 0)
		{
			PlayerPrefs.SetInt("FirstTime", 1);
			
			PlayerPrefs.SetInt("HeliSelected", 1);
		}
		
		// Only the first menu load in a run clears "ShowMission"; later loads in the same run keep
		// whatever value was stored, which Start then acts on.
		if(!firstTimeMenu)
		{
			PlayerPrefs.SetInt("ShowMission", 0);
			
			firstTimeMenu = true;
		}
	}
	
	// Use this for initialization
	public virtual void Start () 
	{
		// Each missing key gets a default, so the GetInt calls below never fall back to the unset
		// value.
		if(!PlayerPrefs.HasKey("isSound"))
		{
			PlayerPrefs.SetInt("isSound", 1);
			PlayerPrefs.Save();
		}		
		
		if(!PlayerPrefs.HasKey("isMusic"))
		{
			PlayerPrefs.SetInt("isMusic", 1);
			PlayerPrefs.Save();
		}
		
		if(!PlayerPrefs.HasKey("LevelNo"))
		{
			PlayerPrefs.SetInt("LevelNo", 1);
			PlayerPrefs.Save();
		}
		
		if(!PlayerPrefs.HasKey("LevelClear"))
		{
			PlayerPrefs.SetInt("LevelClear", 0);
			PlayerPrefs.Save();
		}
		
		if(!PlayerPrefs.HasKey("ShowMission"))
		{
			PlayerPrefs.SetInt("ShowMission", 0);
			PlayerPrefs.Save();
		}
		
		if(!PlayerPrefs.HasKey("Cash"))
		{
			PlayerPrefs.SetInt("Cash", 0);
			PlayerPrefs.Save();
		}
		
		
		if(!PlayerPrefs.HasKey("MI17_Purchased"))
		{
			PlayerPrefs.SetInt("MI17_Purchased", 0);
			PlayerPrefs.Save();
		}
		
		if(!PlayerPrefs.HasKey("Cobra_Purchased"))
		{
			PlayerPrefs.SetInt("Cobra_Purchased", 0);
			PlayerPrefs.Save();
		}
		
		if(!PlayerPrefs.HasKey("Tiger_Purchased"))
		{
			PlayerPrefs.SetInt("Tiger_Purchased", 0);
			PlayerPrefs.Save();
		}		
		
		loadingScreen.SetActive(false);
		
		// This lookup happens before mainCamera may be deactivated further down;
		// FindGameObjectWithTag only returns active objects.
		menuMusic = (AudioSource)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(AudioSource));
		
		if(PlayerPrefs.GetInt("isMusic") == 1)
		{
			menuMusic.Play();
			menuMusic.volume = 1;
			
			musicOn.SetActive(true);
			musicOff.SetActive(false);
		}
		else if(PlayerPrefs.GetInt("isMusic") == 0)
		{
			menuMusic.Pause();
			menuMusic.volume = 0;
			
			musicOn.SetActive(false);
			musicOff.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("isSound") == 1)
		{
			soundOn.SetActive(true);
			soundOff.SetActive(false);
		}
		else if(PlayerPrefs.GetInt("isSound") == 0)
		{
			soundOn.SetActive(false);
			soundOff.SetActive(true);
		}
		
		cash.text = " "+PlayerPrefs.GetInt("Cash");
		
		// "ShowMission" 1 reopens the mission screen with the saved helicopter, 2 reopens
		// helicopter selection, and any other value leaves the main buttons showing.
		if(PlayerPrefs.GetInt("ShowMission") == 1)
		{
			mainCamera.SetActive(false);
			
			// Activating the saved helicopter's camera first matters, because StartMission writes
			// "HeliSelected" back from whichever camera is active.
			if(PlayerPrefs.GetInt("HeliSelected") == 1)
				MI24_Button();
			else if(PlayerPrefs.GetInt("HeliSelected") == 2)
				MI17_Button();
			else if(PlayerPrefs.GetInt("HeliSelected") == 3)
				Cobra_Button();
			else if(PlayerPrefs.GetInt("HeliSelected") == 4)
				Tiger_Button();
							
			StartMission();
		}
		else if(PlayerPrefs.GetInt("ShowMission") == 2)
		{
			Play();
		}
	}
	
	public virtual void Update()
	{
        // Escape opens the quit screen only when no other overlay is up, and pauses time and
        // music; the branch below closes it again.
        if (Input.GetKeyDown(KeyCode.Escape) && !quitScreen.activeSelf && !missionScreen.activeSelf && !heliSelectionScreen.activeSelf)
        {
			if(PlayerPrefs.GetInt("isSound") == 1)
				audio.PlayOneShot(buttonSound);
			
            quitScreen.SetActive(true);
			buttons.SetActive(false);
			Time.timeScale = 0;
			
			menuMusic.Pause();
		}
        else if (Input.GetKeyDown(KeyCode.Escape) && quitScreen.activeSelf && !missionScreen.activeSelf)
		{
			if(PlayerPrefs.GetInt("isSound") == 1)
				audio.PlayOneShot(buttonSound);
			
			Time.timeScale = 1;
            quitScreen.SetActive(false);
			buttons.SetActive(true);
			
			menuMusic.Play();
		}
		
		// Escape on the mission screen steps back to selection, and Escape on selection returns to
		// the main buttons.
		if (Input.GetKeyDown(KeyCode.Escape) && missionScreen.activeSelf && !quitScreen.activeSelf && !heliSelectionScreen.activeSelf)
        {
			if(PlayerPrefs.GetInt("isSound") == 1)
				audio.PlayOneShot(buttonSound);
			
			missionScreen.SetActive(false);
			heliSelectionScreen.SetActive(true);
		}
		else if(Input.GetKeyDown(KeyCode.Escape) && heliSelectionScreen.activeSelf && !quitScreen.activeSelf && !missionScreen.activeSelf)
		{
			if(PlayerPrefs.GetInt("isSound") == 1)
				audio.PlayOneShot(buttonSound);
			
			SelectionBack();
		}
		
		// Runs every frame, so the banner follows the screen state without other methods having to
		// manage it.
		if(missionScreen.activeSelf || heliSelectionScreen.activeSelf)
			AdsManager.SharedObject().HideBanner();
		else
			AdsManager.SharedObject().ShowBanner();
	}
	
	public virtual void Play()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
			
		print("Heli selected :"+PlayerPrefs.GetInt("HeliSelected"));
		
		heliSelectionScreen.SetActive(true);
		buttons.SetActive(false);
		mainCamera.SetActive(false);
		
		if(PlayerPrefs.GetInt("HeliSelected") == 1)
			MI24_Button();
		else if(PlayerPrefs.GetInt("HeliSelected") == 2)
			MI17_Button();
		else if(PlayerPrefs.GetInt("HeliSelected") == 3)
			Cobra_Button();
		else if(PlayerPrefs.GetInt("HeliSelected") == 4)
			Tiger_Button();
	}
	
	/// <summary>
	/// Cycles MI24, MI17, Cobra, Tiger and back to MI24; if no camera is active nothing changes.
	/// </summary>
	public virtual void Btn_Next()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
		
		if(mi24Camera.activeSelf)
			MI17_Button();
		else if(mi17Camera.activeSelf)
			Cobra_Button();
		else if(cobraCamera.activeSelf)
			Tiger_Button();
		else if(tigerCamera.activeSelf)
			MI24_Button();
	}
	
	/// <summary>
	/// Walks the same cycle in reverse.
	/// </summary>
	public virtual void Btn_previous()
	{
		if(mi24Camera.activeSelf)
			Tiger_Button();
		else if(cobraCamera.activeSelf)
			MI17_Button();
		else if(mi17Camera.activeSelf)
			MI24_Button();
		else if(tigerCamera.activeSelf)
			Cobra_Button();
	}
	
	public virtual void StartMission()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
		
		missionScreen.SetActive(true);
		
		buttons.SetActive(false);
		
		heliSelectionScreen.SetActive(false);
		
		// Maps the active camera to 1 to 4; with no camera active the stored value stays
		// unchanged.
		if(mi24Camera.activeSelf)
			PlayerPrefs.SetInt("HeliSelected", 1);
		else if(mi17Camera.activeSelf)
			PlayerPrefs.SetInt("HeliSelected", 2);
		else if(cobraCamera.activeSelf)
			PlayerPrefs.SetInt("HeliSelected", 3);
		else if(tigerCamera.activeSelf)
			PlayerPrefs.SetInt("HeliSelected", 4);
			
		// Cleared so a later menu load opens on the main buttons unless something sets it again.
		PlayerPrefs.SetInt("ShowMission", 0);
		
		// A "LevelClear" of n hides lock2 up to lock(n+1): with 2, lock2 and lock3 are hidden and
		// lock4 stays; 0 or values above 3 hide nothing.
		if(PlayerPrefs.GetInt("LevelClear") == 1)
			lock2.SetActive(false);
		else if(PlayerPrefs.GetInt("LevelClear") == 2)
		{
			lock2.SetActive(false);
			lock3.SetActive(false);
		}
		else if(PlayerPrefs.GetInt("LevelClear") == 3)
		{
			lock2.SetActive(false);
			lock3.SetActive(false);
			lock4.SetActive(false);
		}
	}
	
	public virtual void Level1()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
			
		// The chosen level is passed to the next scene only through "LevelNo"; levels 1 to 3 load
		// build index 1 and level 4 loads index 2.
		PlayerPrefs.SetInt("LevelNo", 1);
		
		missionScreen.SetActive(false);
		loadingScreen.SetActive(true);
		Application.LoadLevel(1);
	}
	
	public virtual void Level2()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
			
		PlayerPrefs.SetInt("LevelNo", 2);
		
		missionScreen.SetActive(false);
		loadingScreen.SetActive(true);
		Application.LoadLevel(1);
	}
	
	public virtual void Level3()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
			
		PlayerPrefs.SetInt("LevelNo", 3);
		
		missionScreen.SetActive(false);
		loadingScreen.SetActive(true);
		Application.LoadLevel(1);
	}
	
	public virtual void Level4()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
			
		PlayerPrefs.SetInt("LevelNo", 4);
		
		missionScreen.SetActive(false);
		loadingScreen.SetActive(true);
		Application.LoadLevel(2);
	}
	
	public virtual void SoundOn()
	{
		// The preference is written before the check, so turning sound on plays the click and
		// turning it off does not.
		PlayerPrefs.SetInt("isSound", 1);
		
		soundOn.SetActive(true);
		soundOff.SetActive(false);
		
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
	}
	
	public virtual void SoundOff()
	{
		PlayerPrefs.SetInt("isSound", 0);
		
		soundOn.SetActive(false);
		soundOff.SetActive(true);
		
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
	}
	
	public virtual void MusicOn()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
		
		// Volume is set alongside Play and Pause, so the preference also holds if something else
		// restarts the source.
		PlayerPrefs.SetInt("isMusic", 1);
		
		menuMusic.Play();
		menuMusic.volume = 1;
		
		musicOn.SetActive(true);
		musicOff.SetActive(false);
	}
	
	public virtual void MusicOff()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
			
		PlayerPrefs.SetInt("isMusic", 0);
		
		menuMusic.Pause();
		menuMusic.volume = 0;
		
		musicOn.SetActive(false);
		musicOff.SetActive(true);
	}
	
	public virtual void More()
	{
		// Opens the store's developer page in the device browser.
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
	}
	
	public virtual void Share()
	{
		// Shares the game's store page through the SocialNetworks helper.
		SocialNetworks.ShareURL("Gunship Heli Chase", "https://play.google.com/store/apps/details?id=com.examplestudio.gunship.heli.dogfight");
		
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
	}
	
	public virtual void RateUs()
	{
		// The market scheme opens the store app directly on the game's page.
		Application.OpenURL("market://details?id=com.examplestudio.gunship.heli.dogfight");
		
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
	}
	
	public virtual void QuitYes()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
		
		Application.Quit();
	}
	
	public virtual void QuitNo()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
			
		// Undoes what Escape did when opening the quit screen: restores time, the main buttons and
		// music.
		Time.timeScale = 1;
		
        quitScreen.SetActive(false);
		buttons.SetActive(true);
		
		menuMusic.Play();
	}
	
	public virtual void MissionBack()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
			
		missionScreen.SetActive(false);
		
		heliSelectionScreen.SetActive(true);
	}
	
	public virtual void SelectionBack()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
			
		// Returns to the main menu and turns every helicopter camera off, so no selection is
		// active until Play or a *_Button call picks one.
		heliSelectionScreen.SetActive(false);
		
		mainCamera.SetActive(true);
		buttons.SetActive(true);
		
		// Reapplies the music preference to the shared menu music and its on and off toggles.
		if(PlayerPrefs.GetInt("isMusic") == 1)
		{
			menuMusic.Play();
			menuMusic.volume = 1;
			
			musicOn.SetActive(true);
			musicOff.SetActive(false);
		}
		else if(PlayerPrefs.GetInt("isMusic") == 0)
		{
			menuMusic.Pause();
			menuMusic.volume = 0;
			
			musicOn.SetActive(false);
			musicOff.SetActive(true);
		}
		
		mi17Camera.SetActive(false);
		mi24Camera.SetActive(false);
		cobraCamera.SetActive(false);
		tigerCamera.SetActive(false);
	}
	
	public virtual void MI24_Button()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
		
		// The MI24 has no purchase flag, so its mission buttons are always offered and the price
		// bar hidden.
		missionButtons.SetActive(true);
		purchasedButton.SetActive(false);
		
		mi24Camera.SetActive(true);
		mi24SideBar.SetActive(true);
		mi24ButtonHover.SetActive(true);
		
		priceBar.SetActive(false);
		
		mi17Camera.SetActive(false);
		mi17SideBar.SetActive(false);
		mi17ButtonHover.SetActive(false);
		
		cobraCamera.SetActive(false);
		cobraSideBar.SetActive(false);
		cobraButtonHover.SetActive(false);
		
		tigerCamera.SetActive(false);
		tigerSideBar.SetActive(false);
		tigerButtonHover.SetActive(false);
	}
	
	public virtual void MI17_Button()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
			
		// An unbought helicopter shows its price and a purchase button in place of the mission
		// buttons; a flag other than 0 or 1 leaves those objects as they were.
		if(PlayerPrefs.GetInt("MI17_Purchased") == 0)
		{
			priceBar.SetActive(true);
			price.text = "18000";
			
			missionButtons.SetActive(false);
			purchasedButton.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("MI17_Purchased") == 1)
		{
			priceBar.SetActive(false);
			
			missionButtons.SetActive(true);
			purchasedButton.SetActive(false);
		}
		
		mi17Camera.SetActive(true);
		mi17SideBar.SetActive(true);
		mi17ButtonHover.SetActive(true);
		
		mi24Camera.SetActive(false);
		mi24SideBar.SetActive(false);
		mi24ButtonHover.SetActive(false);
		
		cobraCamera.SetActive(false);
		cobraSideBar.SetActive(false);
		cobraButtonHover.SetActive(false);
		
		tigerCamera.SetActive(false);
		tigerSideBar.SetActive(false);
		tigerButtonHover.SetActive(false);
	}
	
	public virtual void Cobra_Button()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
			
		if(PlayerPrefs.GetInt("Cobra_Purchased") == 0)
		{
			priceBar.SetActive(true);
			price.text = "34000";
			
			missionButtons.SetActive(false);
			purchasedButton.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("Cobra_Purchased") == 1)
		{
			priceBar.SetActive(false);
			
			missionButtons.SetActive(true);
			purchasedButton.SetActive(false);
		}
		
		cobraCamera.SetActive(true);
		cobraSideBar.SetActive(true);
		cobraButtonHover.SetActive(true);
		
		mi24Camera.SetActive(false);
		mi24SideBar.SetActive(false);
		mi24ButtonHover.SetActive(false);
		
		mi17Camera.SetActive(false);
		mi17SideBar.SetActive(false);
		mi17ButtonHover.SetActive(false);
		
		tigerCamera.SetActive(false);
		tigerSideBar.SetActive(false);
		tigerButtonHover.SetActive(false);
	}
	
	public virtual void Tiger_Button()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
			
		if(PlayerPrefs.GetInt("Tiger_Purchased") == 0)
		{
			priceBar.SetActive(true);
			price.text = "52000";
			
			missionButtons.SetActive(false);
			purchasedButton.SetActive(true);
		}
		else if(PlayerPrefs.GetInt("Tiger_Purchased") == 1)
		{
			priceBar.SetActive(false);
			
			missionButtons.SetActive(true);
			purchasedButton.SetActive(false);
		}
		
		tigerCamera.SetActive(true);
		tigerSideBar.SetActive(true);
		tigerButtonHover.SetActive(true);
		
		mi24Camera.SetActive(false);
		mi24SideBar.SetActive(false);
		mi24ButtonHover.SetActive(false);
		
		mi17Camera.SetActive(false);
		mi17SideBar.SetActive(false);
		mi17ButtonHover.SetActive(false);
		
		cobraCamera.SetActive(false);
		cobraSideBar.SetActive(false);
		cobraButtonHover.SetActive(false);
	}
	
	/// <summary>
	/// The active camera decides which helicopter is bought. Example: with Cash 20000 and the MI17
	/// shown, 20000 &gt;= 18000, so Cash becomes 2000, the label shows " 2000" and the price reads
	/// "OWNED".
	/// </summary>
	public virtual void Purchase()
	{
		if(PlayerPrefs.GetInt("isSound") == 1)
			audio.PlayOneShot(buttonSound);
			
		if(mi17Camera.activeSelf)
		{
			if(PlayerPrefs.GetInt("Cash") >= 18000)
			{
				PlayerPrefs.SetInt("Cash", (PlayerPrefs.GetInt("Cash") - 18000));
				
				PlayerPrefs.SetInt("MI17_Purchased", 1);
				
				cash.text = " "+PlayerPrefs.GetInt("Cash");
				price.text = "OWNED";
				
				missionButtons.SetActive(true);
				purchasedButton.SetActive(false);
			}
			else
			{
				cashOut.SetActive(true);
				
				// Invoke finds HideCashOut by its string name, so renaming that method breaks the
				// timed hide; the two-second delay runs on scaled time.
				Invoke("HideCashOut", 2);
			}
		}
		else if(cobraCamera.activeSelf)
		{
			if(PlayerPrefs.GetInt("Cash") >= 34000)
			{
				PlayerPrefs.SetInt("Cash", (PlayerPrefs.GetInt("Cash") - 34000));
				PlayerPrefs.SetInt("Cobra_Purchased", 1);
				
				cash.text = " "+PlayerPrefs.GetInt("Cash");
				price.text = "OWNED";
				
				missionButtons.SetActive(true);
				purchasedButton.SetActive(false);
			}
			else
			{
				cashOut.SetActive(true);
				
				Invoke("HideCashOut", 2);
			}
		}
		else if(tigerCamera.activeSelf)
		{
			if(PlayerPrefs.GetInt("Cash") >= 52000)
			{
				PlayerPrefs.SetInt("Cash", (PlayerPrefs.GetInt("Cash") - 52000));
				PlayerPrefs.SetInt("Tiger_Purchased", 1);
				
				cash.text = " "+PlayerPrefs.GetInt("Cash");
				price.text = "OWNED";
				
				missionButtons.SetActive(true);
				purchasedButton.SetActive(false);
			}
			else
			{
				cashOut.SetActive(true);
				
				Invoke("HideCashOut", 2);
			}
		}
	}
	
	/// <summary>
	/// Called only through Invoke from Purchase.
	/// </summary>
	public virtual void HideCashOut()
	{
		cashOut.SetActive(false);
	}
}
