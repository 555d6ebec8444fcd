/// <summary>
/// Opens the popup with no onClose, then sets its icon and text.
/// </summary>
public class SmallItemPopup : SimplePopup<SmallItemPopup>
{
    public string icon;
    public string text;

    public static void ShowPopup(string icon, string text)
    {
        SmallItemPopup popup = Show(null);
        popup.icon = icon;
        popup.text = text;
    }
}
