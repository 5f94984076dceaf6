/*
 * Aims at heli2 before spawning, so the single rocket copy takes that heading.
 */
using System;
using UnityEngine;

[Serializable]
public class ShootMissle2 : MonoBehaviour
{
    public GameObject rocket;
    public GameObject heli2;
    public virtual void Start()
    {
        transform.LookAt(heli2.transform.position);
        Instantiate(rocket,transform.position,transform.rotation);
 }
    public virtual void FixedUpdate()
    {
 }
}
