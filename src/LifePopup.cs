/// <summary>
/// Field-less popup; GuiScene registers its prefab like every concrete popup.
/// </summary>
public class LifePopup : SimplePopup<LifePopup>
{
}
