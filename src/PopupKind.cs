/// <summary>
/// Popup kinds for IntegrationCallbacks.ShowPopup; each name equals a popup class.
/// </summary>
public enum PopupKind
{
    RateGamePopup,
    PaymentErrorPopup,
    BuyScreenNew,
    VipPopup,
    NoAdsPopup
}
