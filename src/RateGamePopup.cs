/// <summary>
/// Field-less popup loaded from ui/popups/RateGamePopup by SimplePopup.
/// </summary>
public class RateGamePopup : SimplePopup<RateGamePopup>
{
}
