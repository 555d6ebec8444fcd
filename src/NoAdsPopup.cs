/// <summary>
/// Popup without fields; PopupKind.NoAdsPopup shares its name.
/// </summary>
public class NoAdsPopup : SimplePopup<NoAdsPopup>
{
}
