/// <summary>
/// EN_KindType declares no members, so its only value without a cast is 0.
/// </summary>
public class BuyManager
{
    public enum EN_KindType { }
}
