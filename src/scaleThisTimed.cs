using UnityEngine;

public class scaleThisTimed : MonoBehaviour {
public float scale;
public float delayBeforeBegin;
public float scaleUpTime;
public float remainScaled;
public float scaleDownTime;
private Vector3 startScale;
private float timeAlive;

	void Start () {
		startScale = transform.localScale;
	}
	void Update () {
		timeAlive += Time.deltaTime;
		float t = timeAlive - delayBeforeBegin;
		// Grows to scale times its starting size over scaleUpTime, stays so for remainScaled, then
		// shrinks back over scaleDownTime; Lerp clamps, so it keeps its size before and after.
		float factor;
		if(t < scaleUpTime)
			factor = Mathf.Lerp(1, scale, t / scaleUpTime);
		else if(t < scaleUpTime + remainScaled)
			factor = scale;
		else
			factor = Mathf.Lerp(scale, 1, (t - scaleUpTime - remainScaled) / scaleDownTime);
		transform.localScale = startScale * factor;
	}
}
