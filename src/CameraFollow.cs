using UnityEngine;

[System.Serializable]
public class CameraFollow : MonoBehaviour
{
	public Transform Target;
	public float distance;
	
	public CameraFollow()
	{
		distance = 5;
	}
	
	// Use this for initialization
	public virtual void Start()
	{
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		Vector3 position = transform.position;
		// Keeps x and y unchanged and holds z at a fixed distance behind the target; Target must
		// be assigned.
		position.z = Target.transform.position.z - distance;
		transform.position = position;
	}
}
