/// <summary>
/// 广告类型 即AdShowRequest_Unity的Type
/// </summary>
public enum ShowAdvertisingCode
{
    //横幅
    _HENGFU = 1,
    //插屏
    _CHAPING = 2,
    //激励视频
    _JILISHIPIN = 3,
    //全屏视频
    _QUANPINGSHIPIN = 4
}
