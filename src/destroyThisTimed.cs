/**
Destroy this gameobject after an amount of seconds. Useful for certain objects that you create, such as bullets.
*/
using UnityEngine;

public class destroyThisTimed : MonoBehaviour {

//The amount of time before gameobject destruction
public float destroyTime = 5;

	// Use this for initialization
	void Start () {
		// Destroys the whole object destroyTime seconds after Start runs.
		Destroy(gameObject, destroyTime);
	}
	void Update() {
	
	}
}
