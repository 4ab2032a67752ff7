/// <summary>
/// 接入的SDK类型 0为不接SDK
/// </summary>
public enum SDKType
{
    /// <summary>
    /// Per the tests, NONE makes SDKManager skip every SDK call, as the editor platform does.
    /// </summary>
    NONE,
    AD
}
