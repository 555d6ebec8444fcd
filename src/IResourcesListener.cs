using UnityEngine;

/// To make scripts have AddResourceListener()
/// 
/// Usage:
/// 
/// 1. Remove Start(),OnEnable(),OnDisable() from their code
/// 2. Implement abstract methods
/// 

public abstract class IResourcesListener : MonoBehaviour
{
    public abstract void RemoveResourceListener();
    public abstract void AddResourceListener();
    public abstract void UpdateResources();
    public abstract void AnimateListener();
    public abstract ResourceType GetResourceType();

    void OnEnable()
    {
        AddResourceListener();
    }

    void OnDisable()
    {
        RemoveResourceListener();
    }

    void Start()
    {
        UpdateResources();
    }
}
