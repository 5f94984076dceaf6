/*
 * Recycles a track segment: once heli is 700 units past it in z, it jumps 1906 units forward.
 */
using System;
using UnityEngine;

[Serializable]
public class TrackShifting : MonoBehaviour
{
    public Transform heli;
    public virtual void Start()
    { }
    public virtual void Update()
    {
        if (heli.position.z >= transform.position.z + 700f) transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z + 1906f);
    }
}
