using UnityEngine;

/// <summary>
/// The loading screen; GuiBasePrefabs hands on its prefab.
/// </summary>
public class PreloadScreen : MonoBehaviour
{
    public static PreloadScreen prefab;
}
