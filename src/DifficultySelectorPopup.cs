public class DifficultySelectorPopup : SimplePopup<DifficultySelectorPopup>
{
    public LevelConfig level;

    /// <summary>
    /// Returns false when the build holds no selector.
    /// </summary>
    public static bool ShowPopup(LevelConfig level)
    {
        if (!PopupExists())
        {
            return false;
        }
        Show(null).level = level;
        return true;
    }
}
