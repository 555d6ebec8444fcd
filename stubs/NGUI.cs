// Stand-in for NGUI, which cannot be had here: the UI root, NGUITools, the progress bar, the label,
// the alpha tween and localization, with only what the GUI hub calls.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public int manualWidth = 1280;
    public int manualHeight = 720;
}

public static class NGUITools
{
    /// <summary>
    /// NGUI also resets rotation and scale and copies the parent's layer; this stub only reparents
    /// and zeroes the local position.
    /// </summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject child = (GameObject) UnityEngine.Object.Instantiate(prefab);
        child.transform.parent = parent != null ? parent.transform : null;
        child.transform.localPosition = Vector3.zero;
        return child;
    }

    public static void SetActive(GameObject go, bool state) => go.SetActive(state);
}

public class UIProgressBar : MonoBehaviour
{
    float current;

    /// <summary>
    /// Only clamps to 0..1; NGUI's bar also snaps to its step count and calls onChange.
    /// </summary>
    public float value { get => current; set => current = Mathf.Clamp01(value); }
}

public class UILabel : MonoBehaviour
{
    public string text = "";
    public Color color = new Color(1f, 1f, 1f);
}

public class TweenAlpha : MonoBehaviour
{
    public float from = 1f, to = 1f, duration = 1f, value = 1f;
    float factor;

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha tween = go.GetComponent<TweenAlpha>() ?? go.AddComponent<TweenAlpha>();
        tween.from = tween.value;
        tween.to = alpha;
        tween.duration = duration;
        tween.factor = 0f;
        tween.enabled = true;
        return tween;
    }

    public void Sample(float factor, bool isFinished) => value = Mathf.Lerp(from, to, factor);

    void Update()
    {
        factor = Mathf.Clamp01(factor + Time.deltaTime / duration);
        Sample(factor, factor >= 1f);
        enabled = factor < 1f;
    }
}

public static class Localization
{
    static string[] languages;
    static Dictionary<string, string[]> texts;
    static string current;

    static void Load()
    {
        if (texts == null)
        {
            string[] lines = ((TextAsset) Resources.Load("Localization")).text.Split('\n');
            languages = lines[0].Trim().Split(',');
            texts = lines.Skip(1).Select(line => line.Trim().Split(','))
                .Where(fields => fields.Length == languages.Length).ToDictionary(fields => fields[0]);
        }
    }

    public static string language
    {
        get
        {
            Load();
            return current ?? languages[1];
        }
        set { current = value; }
    }

    public static string Get(string key)
    {
        Load();
        int column = Array.IndexOf(languages, language);
        return column > 0 && texts.TryGetValue(key, out string[] row) ? row[column] : key;
    }
}
