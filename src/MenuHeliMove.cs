/*
 * Spins the main blade about local Y and the tail blade about local X by 20 degrees each physics
 * step, which is 1000 degrees per second at a 0.02 s fixed step.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuHeliMove : MonoBehaviour
{
    public Vector3 rot;
    public Vector3 rot2;
    public GameObject blade;
    public GameObject tailBlade;
    public virtual void Start()
    {
        rot = Vector3.zero;
        rot2 = Vector3.zero;
 }
    public virtual void Update()
    {
 }
    public virtual void FixedUpdate()
    {
        rot.x = 0f;
        rot.y += 20f;
        rot.z = 0f;
        blade.transform.localEulerAngles = rot;
        rot2.x += 20f;
        rot2.y = 0f;
        rot2.z = 0f;
        tailBlade.transform.localEulerAngles = rot2;
    }
}
