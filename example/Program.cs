using System.Reflection;
using com.unity3d.player;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: does Unity's part for SDKManager on the stand-ins of stubs/, on a phone whose ad SDK
/// answers the channel given as the first argument (default oppo).
/// </summary>
public class Program
{
    public static void Main(string[] args)
    {
        // With the editor platform the tests expect SDKManager to skip every SDK call, so the
        // phone's platform is set first.
        Application.platform = RuntimePlatform.Android;
        // The tests expect only the oppo channel to set up the ad SDK on the first frame.
        UnityPlayer.currentActivity.Answers["UChannel()"] = args.Length > 0 ? args[0] : "oppo";
        SceneManager.LoadScene("mainMenu");
        CreateSDKManager(SDKType.AD, true);
        // 24 frames of 0.5 s cover the clock from 0 to 11.5 s, so the 1.5 s interstitial and
        // banner and the 10 s banner both come due.
        for (int frame = 0; frame < 24; frame++)
        {
            PlayerLoop.RunFrame(0.5f);
        }
        SceneManager.LoadScene("level1");
        PlayerLoop.RunFrame(0.5f);
        // The key counts only for the next frame; with UpdateToQuit the tests expect it to quit
        // through the SDK.
        PlayerLoop.PressKey(KeyCode.Escape);
        PlayerLoop.RunFrame(0.5f);
    }

    /// <summary>
    /// The scene object: an inactive object with SDKManager, its settings set as Unity's inspector would, then activated.
    /// </summary>
    public static SDKManager CreateSDKManager(SDKType sdkType, bool updateToQuit)
    {
        GameObject gameObject = new GameObject("ADManager");
        // Inactive, so AddComponent does not run Awake before the fields below are set.
        gameObject.SetActive(false);
        SDKManager manager = gameObject.AddComponent<SDKManager>();
        manager.m_SDKType = sdkType;
        manager.UpdateToQuit = updateToQuit;
        AD_Data data = new AD_Data();
        data.m_Data = new ADData[]
        {
            new ADData { ADID = new string[] { "126170", "126171" }, OPENID = "3830" },
            new ADData { ADID = new string[] { "126172" }, OPENID = "3831" }
        };
        // Multiple_ADdata is not public, so it is set by reflection, and before SetActive(true)
        // runs Awake.
        typeof(SDKManager).GetField("Multiple_ADdata", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, data);
        gameObject.SetActive(true);
        return manager;
    }
}
