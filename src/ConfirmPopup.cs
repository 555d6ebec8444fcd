/*
 * Opens the popup with onClose, then sets its text and title on that copy.
 */
using System;

public class ConfirmPopup : SimplePopup<ConfirmPopup>
{
    public string text;
    public string title;

    public static void ShowPopup(string text, string title, Action onClose)
    {
        ConfirmPopup popup = Show(onClose);
        popup.text = text;
        popup.title = title;
    }
}
