/*
 * Aims at heli1 before spawning, so the single rocket copy takes that heading.
 */
using System;
using UnityEngine;

[Serializable]
public class ShootMissle1 : MonoBehaviour
{
    public GameObject rocket;
    public GameObject heli1;
    public virtual void Start()
    {
        transform.LookAt(heli1.transform.position);
        Instantiate(rocket,transform.position,transform.rotation);
 }
    public virtual void Update()
    {
 }
}
