using UnityEngine;
//Fire rockets to player
public class Enemy_Shooting : MonoBehaviour {
 
    public GameObject rocket; 
    public GameObject player;

	void Start() {
			// First shot after 8 seconds; the integer Range gives a fixed repeat of 6 or 7
			// seconds.
			InvokeRepeating("Shoot", 8, Random.Range(6, 8));
	}
	void Update() {
		transform.LookAt(player.transform.position);
	}
    void Shoot() {
         Instantiate(rocket, transform.position + new Vector3(0, -0.05f, 0), transform.rotation); 
    }
    void OnDestroy() { /* this will stop enemy fire when destroyed */
		CancelInvoke("Shoot");
	}
}
