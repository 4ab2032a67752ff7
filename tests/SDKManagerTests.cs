using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using com.unity3d.player;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// SDKManager as the example joins it. The stand-ins' state and SDKManager's statics are shared, as in Unity:
// each test starts from a fresh run, and the tests of this class run one after another.
public class SDKManagerTests
{
    public SDKManagerTests()
    {
        PlayerLoop.Reset();
        // These are static fields of SDKManager; without this reset, the hidden flag, stored
        // instance or pending reward from an earlier test's manager would carry into this one.
        SetStatic("Hide", false);
        SetStatic("instance", null);
        SetStatic("rewardADS", EventTypeCodeRewardADSCode.NONE);
    }

    static void SetStatic(string name, object value)
    {
        // If a field is renamed or stops being a private static, GetField returns null and
        // SetValue throws, so every test fails in its constructor.
        typeof(SDKManager).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
    }

    static List<string> Calls
    {
        // Read through currentActivity on each access because Reset replaces the activity; a
        // cached list would still hold the previous test's calls.
        get { return UnityPlayer.currentActivity.Calls; }
    }

    static SDKManager Scene(string channel = "oppo", SDKType sdkType = SDKType.AD, RuntimePlatform platform = RuntimePlatform.Android, bool updateToQuit = true)
    {
        Application.platform = platform;
        // The answer is keyed by the exact call text UChannel(); if it is unset, Call<T> returns
        // default, which is null for a string.
        UnityPlayer.currentActivity.Answers["UChannel()"] = channel;
        // Loading a scene first drops every object not kept by DontDestroyOnLoad, so no manager
        // from an earlier call remains findable.
        SceneManager.LoadScene("mainMenu");
        return Program.CreateSDKManager(sdkType, updateToQuit);
    }

    static void RunSeconds(float seconds)
    {
        // Runs one frame per half second, rounded up: 1.5 gives frames at clocks 0, 0.5 and 1.0
        // and leaves the clock at 1.5.
        for (float time = 0; time < seconds; time += 0.5f)
        {
            PlayerLoop.RunFrame(0.5f);
        }
    }

    static List<string> Listen()
    {
        List<string> heard = new List<string>();
        // Each handler adds its own event name, so heard keeps broadcast order; events 1 and 2 are
        // not listened to.
        foreach (string eventType in new[] { "5", "101", "102", "103", "104", "105", "106", "107", "108", "109" })
        {
            Messenger.AddListener(eventType, () => heard.Add(eventType));
        }
        return heard;
    }

    // The activity answers true to each hide query with this argument (and ad id "a").
    static void AnswerHidden(int param)
    {
        // Keys must match Record's text exactly, with strings quoted and arguments joined by comma
        // and space, so AnswerHidden(3) answers the queries for 3 and leaves those for 4 unset.
        foreach (string query in new[] { "isInterstitialAdHide({0})", "isInterstitialAdHide2(\"a\", {0})", "isNativeInterstitialAdHide({0})", "isNativeInterstitialAdHide2(\"a\", {0})", "isRewardHide({0})" })
        {
            UnityPlayer.currentActivity.Answers[string.Format(query, param)] = true;
        }
    }

    [Fact]
    public void AwakeNamesKeepsAndStoresTheSceneObject()
    {
        SDKManager manager = Scene();
        // The scene change shows that the object survives under its new name and that GetInstance
        // hands back the same component.
        SceneManager.LoadScene("level1");
        Assert.Equal("SDKManager", manager.gameObject.name);
        Assert.Same(manager.gameObject, GameObject.Find("SDKManager"));
        Assert.Same(manager, SDKManager.GetInstance());
    }

    [Fact]
    public void OppoSetsUpTwoMultipleInterstitialsRewardAndBanner()
    {
        Scene("oppo");
        // The first frame runs Start; for oppo, the two Multiple_ADdata entries become setups 1
        // and 2, while the reward and banner ids are not taken from the scene data.
        PlayerLoop.RunFrame(0.5f);
        Assert.Equal(new[]
        {
            "UChannel()",
            "UInitMultipleNativeInterstitialAd(activity, [\"126170\", \"126171\"], \"3830\", 1, -1)",
            "UInitMultipleNativeInterstitialAd(activity, [\"126172\"], \"3831\", 2, -1)",
            "UInitReward(activity, \"126176\", \"3834\", 5, -1)",
            "UInitNativeBanner(activity, \"126181\", \"3836\", 1, 300)"
        }, Calls);
    }

    [Fact]
    public void OtherChannelsSetUpNothing()
    {
        Scene("vivo");
        PlayerLoop.RunFrame(0.5f);
        Assert.Equal(new[] { "UChannel()" }, Calls);
    }

    [Fact]
    public void InterstitialAndBannerAtOneAndAHalfSecondsThenABannerEveryTen()
    {
        Scene("vivo");
        // Three frames cover clocks 0 to 1.0 with no call; the frame at clock 1.5 runs the due
        // timer and shows interstitial 1 and the banner.
        RunSeconds(1.5f);
        Assert.Equal(new[] { "UChannel()" }, Calls);
        PlayerLoop.RunFrame(0.5f);
        Assert.Equal(new[] { "UChannel()", "UShowMultipleNativeInterstitialAd(1)", "UShowNativeBanner()" }, Calls);
        // Sixteen frames cover clocks 2.0 to 9.5 with no call; the frame at 10.0 shows the banner,
        // so the repeat is due ten seconds after setup at clock 0.
        RunSeconds(8f);
        Assert.Equal(3, Calls.Count);
        PlayerLoop.RunFrame(0.5f);
        Assert.Equal("UShowNativeBanner()", Calls[3]);
    }

    [Fact]
    public void TenSecondBannerOnlyOnABannerScene()
    {
        Scene("vivo");
        RunSeconds(2f);
        // Twenty frames then run up to clock 11.5, past the first repeat, yet the only call is the
        // close, so off a banner scene the repeat shows nothing.
        SceneManager.LoadScene("level1");
        Calls.Clear();
        RunSeconds(10f);
        Assert.Equal(new[] { "UCloseNativeBanner()" }, Calls);
    }

    [Fact]
    public void LeavingTheBannerScenesClosesTheBannerOnceEachTime()
    {
        Scene("vivo");
        PlayerLoop.RunFrame(0.5f);
        SceneManager.LoadScene("level1");
        PlayerLoop.RunFrame(0.5f);
        // A second frame on level1 adds no further close, so the close follows the scene change
        // rather than each frame.
        PlayerLoop.RunFrame(0.5f);
        Assert.Single(Calls, "UCloseNativeBanner()");
        SceneManager.LoadScene("mainScene");
        PlayerLoop.RunFrame(0.5f);
        SceneManager.LoadScene("level2");
        PlayerLoop.RunFrame(0.5f);
        // mainScene counts as a banner scene, so leaving it for level2 closes the banner again,
        // for two closes in all.
        Assert.Equal(2, Calls.FindAll(call => call == "UCloseNativeBanner()").Count);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void EscapeQuitsThroughTheSDKOnlyWithUpdateToQuit(bool updateToQuit)
    {
        // With vivo, setup records only UChannel, so only the Escape frame can add UQuitGame; the
        // key is cleared at the end of that frame.
        Scene("vivo", updateToQuit: updateToQuit);
        PlayerLoop.RunFrame(0.5f);
        PlayerLoop.PressKey(KeyCode.Escape);
        PlayerLoop.RunFrame(0.5f);
        Assert.Equal(updateToQuit, Calls.Contains("UQuitGame(activity)"));
    }

    [Fact]
    public void ShowAnAdByType()
    {
        // Type 1 ignores the id; 2, 3 and 4 pass it on; 9 matches no type and records nothing.
        // ShowAdvertising passes "8" as a number, which is why it is printed unquoted.
        SDKManager manager = Scene();
        manager.AdShowRequest_Unity(1);
        manager.AdShowRequest_Unity(2, 7);
        manager.AdShowRequest_Unity(3, 7);
        manager.AdShowRequest_Unity(4, 7);
        manager.AdShowRequest_Unity(9, 7);
        manager.ShowAdvertising40();
        manager.ShowAdvertising(ShowAdvertisingCode._QUANPINGSHIPIN, "8");
        Assert.Equal(new[]
        {
            "UShowNativeBanner()",
            "UShowMultipleNativeInterstitialAd(7)",
            "UShowReward(7)",
            "UShowFullScreenVideo(7)",
            "UShowMultipleNativeInterstitialAd(2)",
            "UShowFullScreenVideo(8)"
        }, Calls);
    }

    [Fact]
    public void ClosedRewardVideoBroadcastsTheEventChosenWithId10()
    {
        SDKManager manager = Scene();
        List<string> heard = Listen();
        manager.ShowAdvertising(ShowAdvertisingCode._JILISHIPIN, "10", "", EventTypeCodeRewardADSCode._eventRewardCodeIndex3);
        // The object is found by its active name, and onAdClick carrying the same id as the shown
        // reward broadcasts the event chosen at show time.
        UnityPlayer.UnitySendMessage("SDKManager", "onAdClick", "10");
        Assert.Equal("UShowReward(10)", Calls[0]);
        Assert.Equal(new[] { "103" }, heard);
    }

    [Fact]
    public void AnotherIdResetsTheRewardAndClick5BroadcastsEvent5()
    {
        SDKManager manager = Scene();
        List<string> heard = Listen();
        manager.ShowAdvertising(ShowAdvertisingCode._JILISHIPIN, "10", "", EventTypeCodeRewardADSCode._eventRewardCodeIndex9);
        // Showing id 3 replaces the pending reward for 10, so the later message for 10 broadcasts
        // nothing, null raises neither an event nor an error, and 5 broadcasts event 5.
        manager.ShowAdvertising(ShowAdvertisingCode._JILISHIPIN, "3", "", EventTypeCodeRewardADSCode._eventRewardCodeIndex9);
        UnityPlayer.UnitySendMessage("SDKManager", "onAdClick", "10");
        UnityPlayer.UnitySendMessage("SDKManager", "onAdClick", null);
        UnityPlayer.UnitySendMessage("SDKManager", "onAdClick", "5");
        Assert.Equal(new[] { "5" }, heard);
    }

    [Fact]
    public void HideQueriesAnswerWhatTheActivitySaysForThatArgument()
    {
        SDKManager manager = Scene();
        // Unanswered keys give default false, so the query for 4 is false.
        AnswerHidden(3);
        Assert.True(manager.InterstitialAdHide(3));
        Assert.True(manager.InterstitialAdHide2("a", 3));
        Assert.True(manager.isNativeInterstitialAdHide(3));
        Assert.True(manager.isNativeInterstitialAdHide2("a", 3));
        Assert.True(manager.isRewardHide(3));
        Assert.False(manager.InterstitialAdHide(4));
    }

    [Theory]
    [InlineData(RuntimePlatform.LinuxEditor, SDKType.AD)]
    [InlineData(RuntimePlatform.Android, SDKType.NONE)]
    public void HiddenSkipsEverySDKCallButIsRewardHide(RuntimePlatform platform, SDKType sdkType)
    {
        // Each case hides the manager: an editor platform with AD, or Android with NONE. Twelve
        // seconds of frames, a reward show and UPopularize then record nothing, and only
        // isRewardHide still reaches the activity.
        SDKManager manager = Scene("oppo", sdkType, platform);
        AnswerHidden(1);
        RunSeconds(12f);
        manager.AdShowRequest_Unity(3, 1);
        manager.UPopularize();
        Assert.Equal("", manager.GetChanel());
        Assert.False(manager.InterstitialAdHide(1));
        Assert.False(manager.InterstitialAdHide2("a", 1));
        Assert.False(manager.isNativeInterstitialAdHide(1));
        Assert.False(manager.isNativeInterstitialAdHide2("a", 1));
        Assert.True(manager.isRewardHide(1));
        Assert.Equal(new[] { "isRewardHide(1)" }, Calls);
    }

    [Fact]
    public void ChannelIsTheActivitysAnswer()
    {
        // GetChanel returns the activity's answer to UChannel().
        Assert.Equal("huawei", Scene("huawei").GetChanel());
    }

    [Fact]
    public void PopularizeCallsTheActivity()
    {
        Scene().UPopularize();
        Assert.Equal(new[] { "UPopularize()" }, Calls);
    }

    [Fact]
    public void QuitWithoutSDKQuitsTheApplication()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        // Without the SDK, quitting goes to Application.Quit, whose quitting event sets the flag,
        // and no activity call is recorded.
        Scene(sdkType: SDKType.NONE).Quit_UnityByType();
        Assert.True(quit);
        Assert.Empty(Calls);
    }

    [Fact]
    public void GetInstanceIsTheSceneObjectWithItsSettings()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        // The change made on the scene object shows through GetInstance: type 1 then calls
        // UShowBanner, and quitting goes through UQuitGame instead of Application.Quit.
        Scene().isNativeBanner = false;
        SDKManager.GetInstance().Quit_UnityByType();
        SDKManager.GetInstance().AdShowRequest_Unity(1);
        Assert.False(quit);
        Assert.Equal(new[] { "UQuitGame(activity)", "UShowBanner()" }, Calls);
    }

    [Fact]
    public void ShowMessageIsPrintedAndOtherTextIgnored()
    {
        Scene();
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // Debug.Log writes to Console.Out, and the finally block puts the console back even if a
        // message throws.
        Console.SetOut(output);
        try
        {
            UnityPlayer.UnitySendMessage("SDKManager", "onShowMsg", "3_1");
            UnityPlayer.UnitySendMessage("SDKManager", "onShowMsg", "3");
            UnityPlayer.UnitySendMessage("SDKManager", "onShowMsg", "a_b_1");
            UnityPlayer.UnitySendMessage("SDKManager", "onShowMsg", null);
        }
        finally
        {
            Console.SetOut(console);
        }
        // Only the start of the output is checked: the line for 3_1 with its onShowMsg=== prefix.
        Assert.StartsWith("onShowMsg===3_1", output.ToString());
    }
}
