/// <summary>
/// Two states; ProgressLogic gives RequirementsNotMet to any campaign not unlocked.
/// </summary>
public enum UnlockState
{
    Unlocked,
    RequirementsNotMet
}
