/*
 * Drives traffic along its local x at 25 units per second. Once it falls behind the player in z,
 * it jumps 800 units ahead.
 */
using System;
using UnityEngine;

[Serializable]
public class Traffic_Right : MonoBehaviour
{
    public GameObject playerHeli;
    public virtual void Start()
    { }
    public virtual void Update()
    {
        transform.Translate(25f * Time.deltaTime,0f,0f);
        if (transform.position.z < playerHeli.transform.position.z) transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z + 800f);
    }
}
