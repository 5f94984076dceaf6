/*
 * On start, turns on the player and enemy helicopters and the main camera, then switches off
 * itself and the intro animation.
 */
using UnityEngine;
//In game activation off Heli/Plane and others.
public class GameControll : MonoBehaviour {
    public GameObject heli;
	public GameObject enemyHeli;
	public GameObject mainCamera;
	public GameObject heliAnim;
		void Start() {
			heli.active = true;
			enemyHeli.active = true;
			mainCamera.active = true;
			gameObject.active = false;
			heliAnim.active = false;
		}
		void Update() {
		}
}
