/*
 * Menu buttons switch which cameras, buttons and helicopter objects are active: Play hands off
 * from the menu to the helicopter animations, Shop shows the shop view, and ShopBack undoes
 * exactly what Shop does.
 */
using UnityEngine;
//Buttons
public class Buttons : MonoBehaviour { 
	public GameObject heliMenu;
	public GameObject heliAnim1;
	public GameObject heliAnim2;
	public GameObject menuCamera;
	public GameObject shopCamera;
	public GameObject playButton;
	public GameObject shopBackButton;
	public GameObject shopDoneButton;
	public UnityEngine.UI.Text totalMissile;
	public int totalMissileInt;
	
	
	void Start () {
	}
	
	void Update() {
		// Rewritten every frame, so a count saved elsewhere shows at once; a missing key reads as
		// 0.
		totalMissile.text = "Total Missile : " + PlayerPrefs.GetInt("TotalMissile");
	}
	void LateUpdate () {
	}
	public void Play () {
		heliAnim1.active = true;
		heliAnim2.active = true;
		heliMenu.active = false;
		playButton.active = false;
		menuCamera.active = false;
	}	
	
	
	
		
	public void Shop () {
			shopCamera.active = true;
			shopBackButton.active = true;
			shopDoneButton.active = true;
			menuCamera.active = false;
			playButton.active = false;
	}
	
	public void ShopBack () {
			shopCamera.active = false;
			shopBackButton.active = false;
			shopDoneButton.active = false;
			menuCamera.active = true;
			playButton.active = true;
	}
}
