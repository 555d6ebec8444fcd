/// <summary>
/// Field-less popup; its prefab path is ui/popups/PaymentErrorPopup.
/// </summary>
public class PaymentErrorPopup : SimplePopup<PaymentErrorPopup>
{
}
