/*
 * Mutes all audio for one second on the first Awake only. The static check persists across scene
 * loads.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundJerkControll : MonoBehaviour
{
    [NonSerialized()]
    public static bool check;
    public virtual void Awake()
    {
        if (!check) {
            AudioListener.volume = 0f;
            Invoke("SoundOn",1.0f);
        }
    }

    public virtual void SoundOn()
    {
        AudioListener.volume = 1f;
        check = true;
    }
}
