/*
 * Plays floating text: StartAnimation shows the object and restarts the clock, Update adds each
 * frame's delta time and, unless centered, lifts it 50 units per second, and at animDuration Reset
 * hides it before onFinished runs. The setters style the label or place it.
 */
using System;
using UnityEngine;

/// <summary>
/// Floating text: shows, drifts up unless centred, and hides after animDuration seconds.
/// </summary>
public class TextAnimation : MonoBehaviour
{
    public float animDuration = 2f;
    public Action onFinished;
    public bool centered;
    private float time;
    private bool running;

    public void StartAnimation(bool centered = false)
    {
        this.centered = centered;
        time = 0f;
        running = true;
        NGUITools.SetActive(gameObject, true);
    }

    void Update()
    {
        if (!running)
        {
            return;
        }
        time += Time.deltaTime;
        if (!centered)
        {
            transform.localPosition += new Vector3(0f, 50f * Time.deltaTime);
        }
        if (time >= animDuration)
        {
            Reset();
            if (onFinished != null)
            {
                onFinished();
            }
        }
    }

    public void SetText(string text)
    {
        GetComponent<UILabel>().text = text;
    }

    public void SetColor(int color)
    {
        // Reads 0xRRGGBB: 0xffcc00 gives r 1, g 204/255 = 0.8, b 0; higher bits are dropped and
        // alpha stays 1.
        GetComponent<UILabel>().color = new Color((color >> 16 & 255) / 255f, (color >> 8 & 255) / 255f, (color & 255) / 255f);
    }

    public void SetPosition(Vector3 position)
    {
        transform.position = position;
    }

    public void Reset()
    {
        running = false;
        NGUITools.SetActive(gameObject, false);
    }
}
