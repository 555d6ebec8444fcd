/*
 * Wraps key-down input and picks a random declared value of enum T; Range's upper bound is
 * exclusive.
 */
using System;
using UnityEngine;

public static class Utils
{
    public static bool GetKeyDown(KeyCode key)
    {
        return Input.GetKeyDown(key);
    }

    public static T GetRandomEnum<T>()
    {
        Array values = Enum.GetValues(typeof (T));
        return (T) values.GetValue(UnityEngine.Random.Range(0, values.Length));
    }
}
