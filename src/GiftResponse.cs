/// <summary>
/// One gift entry: id, sender, data, uid and gift type.
/// </summary>
public class GiftResponse
{
    public string id;
    public string sender;
    public string data;
    public string uid;
    public GiftType type;
}
