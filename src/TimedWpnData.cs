/// <summary>
/// Holds one timed weapon record with its goods kind, ids, type, ownership flag and expiry, which
/// starts at DateTime.MinValue; the obscured fields hide their values in memory.
/// </summary>
public class TimedWpnData
{
    public BuyManager.EN_KindType m_goodsID;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt m_itemID = 0;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredString m_wpnID = string.Empty;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredInt m_wpnType = 0;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredBool m_owned = false;
    public System.DateTime m_expireTime = new System.DateTime();
}
