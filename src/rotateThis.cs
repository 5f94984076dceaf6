/*
 * Spins the object each frame by the given degrees per second about its local axes.
 */
using UnityEngine;

public class rotateThis : MonoBehaviour {

public float rotationSpeedX = 90;
public float rotationSpeedY;
public float rotationSpeedZ;

public Vector3 rotationVector = new Vector3(90, 0, 0);

	void Update () {
		transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);
	}
}
