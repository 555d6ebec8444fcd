/*
 * Saves a shot named by local time plus a per-run counter, so same-second shots differ.
 */
using System;
using UnityEngine;

public class Screenshot : MonoBehaviour
{
    private static int count;

    public void StartScreenshot()
    {
        Application.CaptureScreenshot("Screenshot_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_" + ++count + ".png");
    }
}
