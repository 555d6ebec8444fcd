/// <summary>
/// Popup with no fields of its own, opened and closed through SimplePopup.
/// </summary>
public class BuyScreenNew : SimplePopup<BuyScreenNew>
{
}
