/// <summary>
/// 多重本地插屏的广告ID 在Inspector里填写
/// </summary>
[System.Serializable]
public class AD_Data
{
    /// <summary>
    /// Each entry becomes one multiple-interstitial setup, numbered 1, 2 in order.
    /// </summary>
    public ADData[] m_Data;
}

[System.Serializable]
public class ADData
{
    public string[] ADID;
    public string OPENID;
}
