using System;

/// <summary>
/// Callbacks for the platform's side; GuiBase sets ShowPopup so a popup can be opened by kind.
/// </summary>
public static class IntegrationCallbacks
{
    public static Action<PopupKind, Action> ShowPopup;
}
