/*
 * Moves the object at constant units-per-second speeds along its own local axes.
 */
using UnityEngine;

public class moveThis : MonoBehaviour {

public float translationSpeedX;
public float translationSpeedY = 1;
public float translationSpeedZ;

	void Update () {
		transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);
	}
}
