/*
 * Connects Unity game code to advertising methods on the current Android activity: each wrapper
 * gets the activity from UnityPlayer and calls a Java method by name through AndroidJavaObject.
 * Awake keeps the component across scene loads and sets the shared static Hide flag when the SDK
 * type is not AD or the platform is not Android; most wrappers then return early. Start reads the
 * channel string, initialises ads for one channel, schedules repeated banner requests and, after
 * 1.5 seconds, requests an interstitial and a banner. Update closes the native banner once on
 * leaving the three listed scenes. ShowAdvertising stores a reward code that onAdClick consumes
 * when it receives "10", which may become a Messenger broadcast.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SDKManager : MonoBehaviour 
{
    /// <summary>
    /// Each entry supplies an ADID string array and an OPENID; Start reads entries 0 and 1 on one
    /// channel, so the asset needs at least two entries or indexing throws.
    /// </summary>
    [SerializeField]
    AD_Data Multiple_ADdata;

    /// <summary>
    /// Set to this component in Awake and returned by GetInstance.
    /// </summary>
    static SDKManager instance;

    /// <summary>
    /// Any value other than SDKType.AD sets Hide in Awake; Quit_UnityByType treats NONE as a
    /// request for a plain Application.Quit.
    /// </summary>
    [SerializeField]
    public SDKType m_SDKType;
	
	/// <summary>
	/// Static, so it is shared by every SDKManager; nothing in this class sets it back to false,
	/// and once set the wrappers return early with false, "" or no call.
	/// </summary>
	static bool Hide = false;
	
	/// <summary>
	/// Holds the channel string read in Start; Start returns before setting it when Hide is true,
	/// so it then keeps its default.
	/// </summary>
	public static string type;
	
	/// <summary>
	/// Picks UShowNativeBanner when true or UShowBanner when false for type 1 requests in
	/// AdShowRequest_Unity.
	/// </summary>
	public bool isNativeBanner = true;
	/// <summary>
	/// When true, Start schedules ShowAdvertisingBannerTen every 10 seconds, starting after 10
	/// seconds.
	/// </summary>
	public bool isShowBannerTen = true;
	/// <summary>
	/// When true, Update routes the Escape key, which Unity also reports for the Android back
	/// button, to Quit_Unity.
	/// </summary>
	public bool UpdateToQuit=false;
	/// <summary>
	/// Gates debugLog; the messages go out through Debug.LogError, so they appear as errors in the
	/// log.
	/// </summary>
	public bool isDebugLog = false;
	 
	/// <summary>
	/// Chooses which Java show method a type 2 request calls; nothing in this class reassigns it,
	/// so interstitials go through UShowMultipleNativeInterstitialAd.
	/// </summary>
	static  ADType m_ADType = ADType.NATIVE_MUL;
	
	/// <summary>
	/// The one pending reward code; ShowAdvertising overwrites it on every call and
	/// disposeRewardCall reads it, so only the latest request's code is ever acted on.
	/// </summary>
	private static EventTypeCodeRewardADSCode rewardADS = EventTypeCodeRewardADSCode.NONE;

	/// <summary>
	/// Returns the component that Awake stored.
	/// </summary>
	public static SDKManager GetInstance()
    {
        if(instance==null)
        {
            instance = new SDKManager();
        }
        return instance;
    }
	
	void Awake()
    {
        this.gameObject.name = "SDKManager";
        DontDestroyOnLoad(this.gameObject);
        instance = this;
        // The two checks are independent: either a non-AD SDK type or a non-Android platform alone
        // is enough to hide all ad calls.
        if (m_SDKType != SDKType.AD)
        {
            Hide = true;
        }
        if (Application.platform != RuntimePlatform.Android)
        {
            Hide = true;
        }
    }
	/// <summary>
	/// True while the active scene is one of the three listed in Update; it also acts as a latch so
	/// the banner is closed only once per departure, and ShowAdvertisingBannerTen requests banners
	/// only while it is true.
	/// </summary>
	bool isShowBanner= true;

	void Update()
    {
        Scene activeScene = SceneManager.GetActiveScene();
        Debug.Log(activeScene.name);
        // Example: moving from "mainMenu" to any other scene sets the flag false and closes the
        // banner on that first frame; later frames skip the close, and going back to "mainScene"
        // sets it true so the ten-second banner requests resume.
        if (activeScene.name == "logo" || activeScene.name == "mainMenu" || activeScene.name == "mainScene")
        {
            isShowBanner = true;
        }
        else
        {
            if (isShowBanner)
            {
                isShowBanner = false;
                UCloseNativeBanner();
            }
        }


        if (UpdateToQuit)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Quit_Unity();
            }
        }
    }
	
	void Demo1()
	{
	   // 2.7.8开始免传单个ID  传入ADData Size =0
		// 方式1 ： （非书记初始化不能取消 ）良心版 orOpenID = 0
		UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[0].ADID,Multiple_ADdata.m_Data[0].OPENID,1,-1);
		UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[1].ADID,Multiple_ADdata.m_Data[1].OPENID,2,-1);
		UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[2].ADID,Multiple_ADdata.m_Data[2].OPENID,3,-1);
		UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[3].ADID,Multiple_ADdata.m_Data[3].OPENID,4,-1);
		UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[4].ADID,Multiple_ADdata.m_Data[4].OPENID,5,-1);
		UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[5].ADID,Multiple_ADdata.m_Data[5].OPENID,6,-1);
		
		// 方式2：
		// 多重本地插屏
		UInitNativeInterstitialAd("00000","0000",1,-1);
		// 多重本地插屏V2
		UInitNativeInterstitialAd2("","",1,-1);
		// 模版推广banner
		UInitBanner("00000","0000",0,-1);
		// 视频授权
		UInitReward("", "",int.Parse(EventTypeCode._eventCodeIndex2),-1);
		
		// 以下需要接到到回调 才请求 谨慎调用
		//原生插屏 页面关闭可调用
		UInitInterstitialAd("00000","000",1,-1);

		//原生插屏v2 页面关闭可调用
		UInitInterstitialAd2("mosad","000",1,-1);
		// 原生插屏v2 页面展示后可调用
		initInterstitialAd2_Over("mosad");
		//原生banner  关卡界面可调用
		UInitBanner("00000","0000",0,-1);
		//视频 按钮点击可调用请求
		UInitReward("", "",int.Parse(EventTypeCode._eventCodeIndex2),-1);
	}
	
	/// <summary>
	/// With Hide set, nothing is initialised, no banner timer is scheduled and no startup ad is
	/// requested.
	/// </summary>
	void Start () 
	{
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Only the first case initialises ads; the other listed channels and any unlisted
            // string fall through with no initialisation.
            type = GetChanel();
            switch (type)
            {
                case "oppo":

                    // Slots 1 and 2 each receive the whole ADID array of their entry and a limit
                    // of -1.
                    UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[0].ADID, Multiple_ADdata.m_Data[0].OPENID, 1, -1);
                    UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[1].ADID, Multiple_ADdata.m_Data[1].OPENID, 2, -1);
                    // int.Parse needs EventTypeCode._eventCodeIndex5 to be numeric text, otherwise
                    // Start throws FormatException here.
                    UInitReward("126176", "3834", int.Parse(EventTypeCode._eventCodeIndex5), -1);
                    UInitNativeBanner("126181", "3836", 1, 300);
                    break;
   
                case "vivo":
                    break;
   
                case "糖果":
               
                    break;
   
                case "瞬玩":
               
                    break;
   
                case "易用汇":
               
                    break;
   
                case "好游快爆":
               
                    break;
            }
        }

        if (isShowBannerTen)
        {
            // InvokeRepeating finds the method by its string name, so renaming
            // ShowAdvertisingBannerTen stops the timer without a compile error.
            InvokeRepeating("ShowAdvertisingBannerTen", 10, 10);
        }
        // Runs for every channel that reaches this point, including those with no initialisation
        // above.
        StartCoroutine(startShowAdvertising(ShowAdvertisingCode._CHAPING));
    }

    /// <summary>
    /// After 1.5 seconds it sends the given request with EventTypeCode._eventCodeIndex as the ID,
    /// then a separate banner request; passing NONE through ShowAdvertising clears any pending
    /// reward code unless that ID is "10".
    /// </summary>
    public IEnumerator startShowAdvertising(ShowAdvertisingCode showAdvertising = ShowAdvertisingCode._CHAPING)
    {
        yield return new WaitForSeconds(1.5f);
        ShowAdvertising(showAdvertising, EventTypeCode._eventCodeIndex, "",EventTypeCodeRewardADSCode.NONE);
        AdShowRequest_Unity(1);
        debugLog("开始游戏弹出插屏");
    }
	
	/// <summary>
	/// Prints only when isDebugLog is set.
	/// </summary>
	void debugLog(string str)
    {
        if (isDebugLog)
        {
            Debug.LogError(str);
        }
    }
	
	/// <summary>
	/// Sends a type 2 interstitial request with ID 2; which Java method runs depends on m_ADType.
	/// </summary>
	public void ShowAdvertising40()
    {
        AdShowRequest_Unity(2,2);
    }
	
	/// <summary>
	/// Called by the InvokeRepeating timer from Start; outside the allowed scenes it sends nothing.
	/// </summary>
	void ShowAdvertisingBannerTen()
    {
        if (isShowBanner)
        {
            AdShowRequest_Unity(1);
        }
    }
	
	/// <summary>
	/// Called once by Update each time the game leaves the allowed scenes.
	/// </summary>
	void UCloseNativeBanner()
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UCloseNativeBanner");
        }
    }

	/// <summary>
	/// 正常广告显示请求 只区分广告位
	/// </summary>
	public void ShowAdvertising(ShowAdvertisingCode showAdvertising, string AdvertisingID, string str = "",EventTypeCodeRewardADSCode eventTypeCodeRewardADSCod = EventTypeCodeRewardADSCode.NONE)
    {
        // Only AdvertisingID "10" keeps the caller's reward code; every other ID resets it to
        // NONE, so an earlier reward code cannot fire after an unrelated request. Example:
        // ShowAdvertising(x, "10", "", _eventRewardCodeIndex3) stores Index3, and a later
        // onAdClick("10") broadcasts _eventCodeIndex103.
        if (AdvertisingID == "10")
        {
            rewardADS = eventTypeCodeRewardADSCod;

        }
        else
        {
            rewardADS = EventTypeCodeRewardADSCode.NONE;
        }
        // The enum is cast to the Type number that AdShowRequest_Unity switches on; rewardADS is
        // already updated before int.Parse, so a non-numeric ID throws after the reward code has
        // changed.
        AdShowRequest_Unity((ushort)showAdvertising, int.Parse(AdvertisingID));

        debugLog(str);
    }
	
	
	/// <summary>
	/// Returns "" when Hide is set, so no channel case in Start would match it.
	/// </summary>
	public string GetChanel()
    {
        if (Hide)
        {
            return "";
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return jo.Call<string>("UChannel");
        }
    }
	
	/// <summary>
	/// Returns false when hidden; otherwise it returns the Java method's answer for the given slot.
	/// </summary>
	public bool InterstitialAdHide(int param)
    {
        if (Hide)
        {
            return false;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return jo.Call<bool>("isInterstitialAdHide", param);  
        }
    }
	
	public bool InterstitialAdHide2(string adId, int param)
    {
        if (Hide)
        {
            return false;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // A missing activity also yields false instead of a failed call.
            if (jo == null)
            {
                return false;
            }
            return jo.Call<bool>("isInterstitialAdHide2", adId, param);
        }
    }
	
	/// <summary>
	/// Same pattern as InterstitialAdHide, asking the native interstitial method for the given
	/// slot.
	/// </summary>
	public bool isNativeInterstitialAdHide(int param)
    {
        if (Hide)
        {
            return false;
        }

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return jo.Call<bool>("isNativeInterstitialAdHide", param);
        }
       
    }
	
	public bool isNativeInterstitialAdHide2(string adId, int param)
    {
        if (Hide)
        {
            return false;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return jo.Call<bool>("isNativeInterstitialAdHide2", adId, param);
        }
    }
	
	public bool isRewardHide(int param)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return jo.Call<bool>("isRewardHide", param);
        }
    }
	
	/// <summary>
	/// Forwards to the Java UPopularize method with no arguments and no result.
	/// </summary>
	public void UPopularize()
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UPopularize");
        }
    }

	

    /// <summary>
    /// The activity object itself is passed as the first argument, then the ids and ints;
    /// AndroidJavaObject.Call matches the Java method by name and by these argument types, so the
    /// order and types must stay as the Java side declares them.
    /// </summary>
    void UInitNativeBanner(string adId,string openId,int gravity,int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitNativeBanner",jo, adId,openId,gravity,limit);
        }
    }
	
	void UInitInterstitialAd(string adId,string openId,int param,int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitInterstitialAd",jo, adId,openId,param,limit);
        }
    }
	
	void UInitInterstitialAd2(string adId,string openId,int param,int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitInterstitialAd2",jo, adId,openId,param,limit);
        }
    }
	
	void UInitNativeInterstitialAd(string adId,string openId,int param,int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitNativeInterstitialAd",jo, adId,openId,param,limit);
        }
    }

	void UInitNativeInterstitialAd2(string adId,string openId,int param,int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitNativeInterstitialAd2",jo, adId,openId,param,limit);
        }
    }
	
	void initInterstitialAd2_Over(string adId)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("initInterstitialAd2_Over",adId);
        }
    }
	
	
	/// <summary>
	/// Start passes a parsed EventTypeCode value as param, tying the reward slot to an event code
	/// number.
	/// </summary>
	void UInitReward(string adId,string openId,int param,int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitReward",jo, adId,openId,param,limit);
        }
    }
	
	void UInitFullScreenVideo(string adId,string openId,int param,int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitFullScreenVideo",jo, adId,openId,param,limit);
        }
    }

    

    void UInitBanner(string adId,string openId,int gravity,int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitBanner",jo, adId,openId,gravity,limit);
        }
    }
	
	/// <summary>
	/// The C# string array is passed to Java as a String array in the second position.
	/// </summary>
	void UInitMultipleNativeInterstitialAd(string[] adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitMultipleNativeInterstitialAd", jo, adId,openId, param,limit);
        }
    }
	
	
	
	/// <summary>
	/// Uses the same name mapping as the type 2 branch of AdShowRequest_Unity, but takes the ad
	/// type and ADID from its arguments instead of m_ADType; only NORMAL_2 and NATIVE_2 forward
	/// ADID.
	/// </summary>
	void ShowinitInterstitialAd(ADType AD_TYPE, int Parm, string ADID = "")
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo == null)
            {
                return;
            }
            switch (AD_TYPE)
            {
                case ADType.NORMAL_1:
                
                    jo.Call("UShowInterstitialAd", Parm);
                    break;

                case ADType.NORMAL_2:
           
                    jo.Call("UShowInterstitialAd2", ADID,Parm);
                    break;

                case ADType.NATIVE_1:
                
                    jo.Call("UShowNativeInterstitialAd", Parm);
                    break;

                case ADType.NATIVE_2:
               
                        jo.Call("UShowNativeInterstitialAd2", ADID, Parm);
                    break;

                case ADType.NATIVE_MUL:
               
                    jo.Call("UShowMultipleNativeInterstitialAd", Parm);
                    break;
            }
        }
    }
	
	/// <summary>
	/// Type selects the ad kind and ID the slot; banners ignore ID. Example: AdShowRequest_Unity(2,
	/// 2) with m_ADType NATIVE_MUL calls UShowMultipleNativeInterstitialAd(2). Unknown types only
	/// print a message.
	/// </summary>
	public void AdShowRequest_Unity( ushort Type,int ID=0 ,string AD_ID="")
    {
       if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo == null)
            {
                return;
            }
            switch (Type)
            {
                //横幅
                case 1:
                    if (isNativeBanner)
                    {
                        jo.Call("UShowNativeBanner");
                    }
                    else
                    {
                        jo.Call("UShowBanner");
                    }
                    break;

                //插屏广告
                case 2:
                    // The interstitial method follows the static m_ADType, not any argument.
                    switch (m_ADType)
                    {
                        case ADType.NORMAL_1:
                       
                            jo.Call("UShowInterstitialAd", ID);
                            break;

                        case ADType.NORMAL_2:
                       
                            jo.Call("UShowInterstitialAd2", "HaoYouKuaiBao", ID);
                            break;

                        case ADType.NATIVE_1:
                       
                            jo.Call("UShowNativeInterstitialAd", ID);
                            break;

                        case ADType.NATIVE_2:
                        
                            jo.Call("UShowNativeInterstitialAd2", " ", ID);
                            break;

                        case ADType.NATIVE_MUL:
                        
                            jo.Call("UShowMultipleNativeInterstitialAd", ID);
                            break;
                    }
                    break;

                //激励视频
                case 3:

                    jo.Call("UShowReward", ID);
                    break;

                //全屏视频
                case 4:
                    jo.Call("UShowFullScreenVideo", ID);
                    break;

                default:
                    print("=========>>>>>>AdTypeUnknown" + Type);
                    break;
            }
        }

    }


    /// <summary>
    /// Shows the message only when ads are enabled and an activity exists.
    /// </summary>
    void showToast(string msg)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo == null)
            {
                return;
            }
            jo.Call("showToast", msg);
        }
    }

    public void Quit_Unity()
    {
        print("SDKQuit");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo != null)
            {
                jo.Call("UQuitGame", jo);
            }
        }
    }

    /// <summary>
    /// With SDKType.NONE the game quits through Unity directly; every other type asks the Java side
    /// to quit through Quit_Unity.
    /// </summary>
    public void Quit_UnityByType()
    {
        if (m_SDKType == SDKType.NONE)
        {
            Application.Quit();
        }
        else
        {
            Quit_Unity();
        }
    }

    /// <summary>
    /// sdk开放调用
    /// </summary>
    void onAdReady(object obj)
    {

    }

    /// <summary>
    /// sdk开放调用
    /// </summary>
    void onAdClose(object obj)
    {
        
    }

    /// <summary>
    /// sdk开放调用
    /// </summary>
    void onAdShow(object obj)
    {
        
    }

    /// <summary>
    /// sdk开放调用
    /// </summary>
    void onAdFailed(object obj)
    {
        
    }

    /// <summary>
    /// sdk开放调用
    /// </summary>
    void onAdClick(object obj)
    {
        // The payload is treated as a string; a non-string object becomes null after the cast and
        // matches no case.
        print("onAdClick===" + obj);
        if (obj == null)
        {
            return;
        }
        switch (obj as string)
        {
            case "1":
                break;

            case "2":
                break;

            case "3":
                break;

            case "4":
                break;

            //激励视频广告点击
            case "5":

                // The same event code that Start passes to UInitReward as the reward slot.
                Messenger.Broadcast(EventTypeCode._eventCodeIndex5);
                break;

            case "6":
                break;

            case "7":
                break;

            case "8":
                break;

            case "9":
                break;

            //激励视频广告关闭
            case "10":

                // Acts on the code stored by the latest ShowAdvertising call with AdvertisingID
                // "10".
                disposeRewardCall();
                break;
        }
    }

    /// <summary>
    /// 处理激励视频广告 回调方法
    /// </summary>
    void disposeRewardCall()
    {
        // Maps reward codes 1 to 9 onto events 101 to 109; NONE only logs, and codes 10 and 11
        // broadcast nothing. rewardADS is not cleared here, so it keeps its value until the next
        // ShowAdvertising call.
        switch (rewardADS)
        {
            case EventTypeCodeRewardADSCode.NONE:
                debugLog("传入回调方法索引为:NONE");
                break;

            case EventTypeCodeRewardADSCode._eventRewardCodeIndex:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex101);
                break;

            case EventTypeCodeRewardADSCode._eventRewardCodeIndex2:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex102);
                break;

            case EventTypeCodeRewardADSCode._eventRewardCodeIndex3:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex103);
                break;

            case EventTypeCodeRewardADSCode._eventRewardCodeIndex4:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex104);
                break;

            case EventTypeCodeRewardADSCode._eventRewardCodeIndex5:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex105);
                break;

            case EventTypeCodeRewardADSCode._eventRewardCodeIndex6:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex106);
                break;

            case EventTypeCodeRewardADSCode._eventRewardCodeIndex7:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex107);
                break;

            case EventTypeCodeRewardADSCode._eventRewardCodeIndex8:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex108);
                break;

            case EventTypeCodeRewardADSCode._eventRewardCodeIndex9:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex109);
                break;

            case EventTypeCodeRewardADSCode._eventRewardCodeIndex10:
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex11:
                break;
        }
    }

    /// <summary>
    ///  显示sdk广告
    /// </summary>
    void onShowMsg(object obj)
    {
        print("onShowMsg===" + obj);
        if (obj == null)
        {
            return;
        }
        // Expects a payload of the form "slot_flag": "3_1" splits into "3" and "1" and reaches the
        // switch, "3_0" stops at the flag check, and "3_1_2" stops at the length check.
        string[] parts = (obj as string).Split('_');
        if(parts.Length != 2)
        {
            return;
        }
        if (parts[1] != "1")
        {
            return;
        }
        switch (parts[0])
        {
            case "1":
                break;

            case "2":
                break;

            case "3":
                break;

            case "4":
                break;

            case "5":
                break;

            case "6":
                break;

            case "7":
                break;

            case "8":
                break;

            case "9":
                break;

            case "10":
                break;
        }
    }
}
