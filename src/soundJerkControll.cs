using System;
using UnityEngine;

[Serializable]
public class SoundJerkControll : MonoBehaviour
{
    [NonSerialized()]
    public static bool check;
    public virtual void Awake()
    {
        AudioListener.volume = 0f;
        if (!check) Invoke("SoundOn",1.0f);
    }

    public virtual void SoundOn()
    {
        AudioListener.volume = 1f;
        check = true;
    }
}
