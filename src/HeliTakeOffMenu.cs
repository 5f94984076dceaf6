/*
 * Sets the HeliTakeOff preference flag that animationHeli reads to play the take-off animation.
 */
using System;
using UnityEngine;

[Serializable]
public class HeliTakeOffMenu : MonoBehaviour
{
    public GameObject heli;
    public virtual void Start()
    {
        PlayerPrefs.SetInt("HeliTakeOff",1);
 }
    public virtual void Update()
    {
 }
}
