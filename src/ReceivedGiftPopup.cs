/// <summary>
/// Concrete gift popup; GiftPopup.ShowPopup gives it the gift and list.
/// </summary>
public class ReceivedGiftPopup : GiftPopup<ReceivedGiftPopup>
{
}
