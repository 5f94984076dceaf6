/*
 * Plays HeliTakeOff once when the flag is 1, then clears the flag so it won't replay.
 */
using System;
using UnityEngine;

[Serializable]
public class animationHeli : MonoBehaviour
{
    public virtual void Start()
    { }
    public virtual void Update()
    {
        if ((PlayerPrefs.GetInt("HeliTakeOff") == 1)) {
            animation.Play("HeliTakeOff");
            PlayerPrefs.SetInt("HeliTakeOff",0);
        }
    }
}
