/// <summary>
/// Field-less popup whose showing and onClose come from SimplePopup.
/// </summary>
public class LifeAndPremiumPopup : SimplePopup<LifeAndPremiumPopup>
{
}
