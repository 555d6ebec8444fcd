/// <summary>
/// Concrete gift popup taking its gift, list and onClose from GiftPopup.
/// </summary>
public class RequestGiftPopup : GiftPopup<RequestGiftPopup>
{
}
