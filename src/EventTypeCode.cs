/// <summary>
/// 广告位 与SDK回调码一致 也是Messenger的事件名
/// </summary>
public class EventTypeCode
{
    /// <summary>
    /// Kept as strings because Messenger keys its table by string; in the tests, an onAdClick
    /// message carrying 5 broadcasts event 5 directly, and Listen subscribes to 5 and 101 through
    /// 109.
    /// </summary>
    public const string _eventCodeIndex = "1";
    public const string _eventCodeIndex2 = "2";
    public const string _eventCodeIndex5 = "5";
    public const string _eventCodeIndex101 = "101";
    public const string _eventCodeIndex102 = "102";
    public const string _eventCodeIndex103 = "103";
    public const string _eventCodeIndex104 = "104";
    public const string _eventCodeIndex105 = "105";
    public const string _eventCodeIndex106 = "106";
    public const string _eventCodeIndex107 = "107";
    public const string _eventCodeIndex108 = "108";
    public const string _eventCodeIndex109 = "109";
}

/// <summary>
/// 激励视频关闭后广播的事件
/// </summary>
public enum EventTypeCodeRewardADSCode
{
    /// <summary>
    /// NONE is 0 and each _eventRewardCodeIndexN is N by declaration order; in the tests,
    /// _eventRewardCodeIndex3, chosen when reward id 10 is shown, broadcasts event 103 once that id
    /// comes back through onAdClick.
    /// </summary>
    NONE,
    _eventRewardCodeIndex,
    _eventRewardCodeIndex2,
    _eventRewardCodeIndex3,
    _eventRewardCodeIndex4,
    _eventRewardCodeIndex5,
    _eventRewardCodeIndex6,
    _eventRewardCodeIndex7,
    _eventRewardCodeIndex8,
    _eventRewardCodeIndex9,
    _eventRewardCodeIndex10,
    _eventRewardCodeIndex11
}
