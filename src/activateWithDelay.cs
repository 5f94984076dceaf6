/**
After an amount of time(in seconds) it will activate(recursively). Also you can parent to another gameobject
*/

using UnityEngine;

public class activateWithDelay : MonoBehaviour {
		//Choose a gameobject to activate
		public GameObject activateThis;
		//The amount of time(in seconds) before changing gameObject visibility
		public float delay = 2;
		private float delayTime;
		
		
	void Update () {
		delayTime += Time.deltaTime;
		// Once elapsed time passes delay, activation is requested again on every later frame.
		if(delayTime > delay)
			activateThis.SetActiveRecursively(true);
	}
}
