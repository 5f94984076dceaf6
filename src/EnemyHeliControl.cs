/*
 * Keeps an enemy helicopter 100 units ahead of playerHeli in z, with zero rotation, wandering at 3
 * units per second inside x 0..25 and y 15..35. Every 3 s it draws a new height target and every 2
 * s a new x target. Each frame it moves toward the side of the target given by the position
 * recorded at that draw.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyHeliControl : MonoBehaviour
{
    public GameObject playerHeli;
    public float time;
    public float timeSinceLastPos;
    public float currentPosition;
    public int randomCheck;
    public float timeX;
    public float timeSinceLastPosX;
    public float currentPositionX;
    public int randomCheckX;
    public Vector3 temp;
    public virtual void Start()
    {
        // Delays the first height target until 8 s after level load. Until then randomCheck and
        // currentPosition are both 0, so the helicopter sinks to the 15.1 floor.
        timeSinceLastPos = 5f;
 }
    public virtual void Update()
    {
        time = Time.timeSinceLevelLoad;
        timeX = Time.timeSinceLevelLoad;
        temp.z = 0f;
        temp.y = 0f;
        temp.x = 0f;
        transform.localEulerAngles = temp;
        transform.position = new Vector3(transform.position.x,transform.position.y,(playerHeli.transform.position.z + 100f));
        if (transform.position.y <= 15f) transform.position = new Vector3(transform.position.x,15.1f,transform.position.z); else if (transform.position.y >= 35f) transform.position = new Vector3(transform.position.x,34.9f,transform.position.z);
        if (time >= timeSinceLastPos + 3f) {
            // The integer overload excludes the upper bound, so targets run from 15 to 34.
            randomCheck = UnityEngine.Random.Range(15,35);
            currentPosition = transform.position.y;
            timeSinceLastPos = time;
        }
        // Direction comes from the snapshot, not the live height, so one 3 s window moves up to 9
        // units: from 20 toward target 30 it reaches 29.
        if (randomCheck > currentPosition) transform.position = new Vector3(transform.position.x,transform.position.y + 3f * Time.deltaTime,transform.position.z); else transform.position = new Vector3(transform.position.x,transform.position.y - 3f * Time.deltaTime,transform.position.z);
        if (transform.position.x <= 0f) transform.position = new Vector3(0.1f,transform.position.y,transform.position.z); else if (transform.position.x >= 25f) transform.position = new Vector3(24.9f,transform.position.y,transform.position.z);
        if (timeX >= timeSinceLastPosX + 2f) {
            randomCheckX = UnityEngine.Random.Range(1,25);
            currentPositionX = transform.position.x;
            timeSinceLastPosX = timeX;
        }
        if (randomCheckX > currentPositionX) transform.position = new Vector3(transform.position.x + 3f * Time.deltaTime,transform.position.y,transform.position.z); else transform.position = new Vector3(transform.position.x - 3f * Time.deltaTime,transform.position.y,transform.position.z);
    }
}
