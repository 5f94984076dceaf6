/*
 * Each frame moves a marker to where the mouse ray hits a collider and, while the left button is
 * held, spawns the selected prefab there at most every 0.1 seconds; keys cycle the selection.
 */
using UnityEngine;

public class Raycast : MonoBehaviour {
	
	public GameObject moveThis;
	public RaycastHit hit;
	public GameObject[] createThis;
	public float cooldown;
	public float changeCooldown;
	public int selected;
	public GUIText writeThis;
	private float rndNr;
	
	
	void Start () {
	writeThis.text = selected.ToString();
	}
	
	
	void Update () {
		// Both timers count down toward zero, and only once a timer is at or below zero may the
		// next spawn or selection change happen.
		if(cooldown > 0) 
			cooldown -= Time.deltaTime;
		if(changeCooldown > 0)
			changeCooldown -= Time.deltaTime;
		
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out hit)) {
		moveThis.transform.position = hit.point;
		if(Input.GetMouseButton(0))
			if(cooldown <= 0) {
				Instantiate(createThis[selected], moveThis.transform.position, moveThis.transform.rotation);
				cooldown = 0.1f;
			}
		}
		if(Input.GetKeyDown("space"))
			if(changeCooldown <= 0) {
				selected++;
				// Wraps past the last index back to 0, so with three prefabs index 2 becomes 0.
				if(selected > createThis.Length -1)
					selected = 0;
				writeThis.text = selected.ToString();
				changeCooldown = 0.1f;
			}
		if(Input.GetKeyDown(KeyCode.UpArrow))
			if(changeCooldown <= 0) {
				selected++;
				if(selected > createThis.Length -1)
					selected = 0;
				writeThis.text = selected.ToString();
				changeCooldown = 0.1f;
			}
		if(Input.GetKeyDown(KeyCode.DownArrow))
			if(changeCooldown <= 0) {
				selected--;
				if(selected < 0)
					selected = createThis.Length -1;
				writeThis.text = selected.ToString();
				changeCooldown = 0.1f;
			}
	}
}
