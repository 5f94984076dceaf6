/*
 * Moves the object like a simple particle: Start jitters speeds and forces once, then each frame
 * snaps tiny speeds to zero, adds force, applies dampening, moves along local axes, and adds
 * gravity in world space.
 */
using UnityEngine;

public class moveThisAdvanced : MonoBehaviour {

public float translationSpeedX;
public float translationSpeedY = 1;
public float translationSpeedZ;
public float translationSpeedXRnd;
public float translationSpeedYRnd;
public float translationSpeedZRnd;
public float forceX;
public float forceY;
public float forceZ;
public float forceXRnd;
public float forceYRnd;
public float forceZRnd;
public float gravity = -10;
public float dampening = 1;
private float dampeningTargetAtNextSecond;
private float dampeningTime;
public float speedTreshold = 0.001f;
private float gravityAdd;
	void Start () {
	// Random.value is 0 to 1, so each value shifts evenly by up to half its range either way;
	// forceXRnd 4 adds between -2 and 2.
	forceX += Random.value * forceXRnd - forceXRnd / 2;
	forceY += Random.value * forceYRnd - forceYRnd / 2;
	forceZ += Random.value * forceZRnd - forceZRnd / 2;
	
	translationSpeedX += translationSpeedXRnd * Random.value - translationSpeedXRnd / 2;
	translationSpeedY += translationSpeedYRnd * Random.value - translationSpeedYRnd / 2;
	translationSpeedZ += translationSpeedZRnd * Random.value - translationSpeedZRnd / 2;
	}
	void Update () {
		// Speeds under the threshold are zeroed before force is added, so a dampening below 1
		// cannot leave them shrinking forever without reaching zero.
		if(Mathf.Abs(translationSpeedX) < speedTreshold) translationSpeedX = 0;
		if(Mathf.Abs(translationSpeedY) < speedTreshold) translationSpeedY = 0;
		if(Mathf.Abs(translationSpeedZ) < speedTreshold) translationSpeedZ = 0;
		
		
		translationSpeedX += Time.deltaTime * forceX;
		translationSpeedY += Time.deltaTime * forceY;
		translationSpeedZ += Time.deltaTime * forceZ;
		
		dampeningTime = Time.deltaTime;		
		dampeningTargetAtNextSecond = translationSpeedX * dampening;
		// Each frame moves the speed its share of a second toward speed times dampening, so a
		// second scales it by about dampening; dampening 1 leaves it unchanged.
		translationSpeedX = Mathf.Lerp(translationSpeedX, dampeningTargetAtNextSecond, dampeningTime);
		dampeningTargetAtNextSecond = translationSpeedY * dampening;
		translationSpeedY = Mathf.Lerp(translationSpeedY, dampeningTargetAtNextSecond, dampeningTime);
		dampeningTargetAtNextSecond = translationSpeedZ * dampening;
		translationSpeedZ = Mathf.Lerp(translationSpeedZ, dampeningTargetAtNextSecond, dampeningTime);
		
		transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);
		
		// Gravity builds its own speed that dampening never touches; at gravity -10 the object
		// falls about 10 units per second faster each second, along world Y whatever its rotation.
		gravityAdd += gravity * Time.deltaTime;
		transform.Translate(new Vector3(0, gravityAdd, 0) * Time.deltaTime, Space.World);
	}
}
