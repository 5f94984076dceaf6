/*
 * Draws fadeOutTexture over the whole screen. Start and OnEnable reset its alpha and set it
 * falling, so the scene fades in; fadeOut reverses the direction.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeIn1 : MonoBehaviour
{
    public Texture2D fadeOutTexture;
    public float fadeSpeed = 0.3f;
    private int drawDepth = -1;
    private float alpha = 1f;
    private int fadeDir = 1;
    public virtual void OnGUI()
    {
        GUI.depth = drawDepth;
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
        // Caps opacity at 0.8. From there the default speed clears the overlay in about 2.7 s.
        if (alpha > 0.8f) alpha = 0.8f;
        Color color = GUI.color;
        color.a = alpha;
        GUI.color = color;
        GUI.DrawTexture(new Rect(0f,0f,Screen.width,Screen.height),fadeOutTexture);
    }

    public virtual void fadeIn()
    {
        fadeDir = -1;
    }

    public virtual void fadeOut()
    {
        fadeDir = 1;
    }

    public virtual void Start()
    {
        alpha = 1f;
        fadeIn();
    }

    public virtual void OnEnable()
    {
        alpha = 1f;
        fadeIn();
    }
}
