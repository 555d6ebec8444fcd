/*
 * Gift popup base: ShowPopup opens the concrete popup T with onClose, then stores the gift and
 * gift list.
 */
using System;
using System.Collections.Generic;

public abstract class GiftPopup<T> : SimplePopup<T> where T : GiftPopup<T>
{
    public GiftResponse gift;
    public List<GiftResponse> gifts;

    public static void ShowPopup(GiftResponse gift, List<GiftResponse> gifts, Action onClose)
    {
        T popup = Show(onClose);
        popup.gift = gift;
        popup.gifts = gifts;
    }
}
