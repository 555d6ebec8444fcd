/// <summary>
/// Field-less popup, opened through SimplePopup's ShowPopup with optional onClose.
/// </summary>
public class VipPopup : SimplePopup<VipPopup>
{
}
