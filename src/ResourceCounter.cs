/// <summary>
/// HUD counter: shows Wealth's amount of one resource type in its UILabel.
/// </summary>
public class ResourceCounter : IResourcesListener
{
    public ResourceType resourceType;

    public override void RemoveResourceListener()
    {
        GuiBase.RemoveResourceListener(this);
    }

    public override void AddResourceListener()
    {
        GuiBase.AddResourceListener(this);
    }

    public override void UpdateResources()
    {
        GetComponent<UILabel>().text = Wealth.Get((WealthType) resourceType).ToString();
    }

    public override void AnimateListener() { }

    public override ResourceType GetResourceType()
    {
        return resourceType;
    }
}
