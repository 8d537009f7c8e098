// Ad nodes: AppLovin, Chartboost, Audience Network, Google Mobile Ads, IronSource, Unity Ads, AdColony.
using ChartboostSDK;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// Each test drives ad nodes through their In inputs, changes the stub network's readiness or
/// delivers loads, and checks the nodes' True/False outputs and the calls the stub networks
/// recorded, in order.
/// </summary>
public class AdsTests : NodeTest
{
    /// <summary>
    /// Switches the platform to tvOS; tests call it to check that a node there makes no network
    /// call and that its conditions answer False.
    /// </summary>
    static void TV() { Application.platform = RuntimePlatform.tvOS; }

    [Fact]
    public void AppLovinInitializesOnceAndFollowsTheNetwork()
    {
        Debug.isDebugBuild = true;
        var init = new uScriptAct_AL_InitializeSDK();
        var preloaded = new uScriptCon_AL_HasPreloadedInterstitialAd();
        var incent = new uScriptCon_AL_IsIncentivizedInterstitialReady();
        // Both ready flags are set before the tvOS calls, so the False answers that follow come
        // from the platform check and not from the network.
        AppLovin.InterstitialPreloaded = AppLovin.IncentInterstitialReady = true;
        TV();
        // Nothing is recorded on tvOS, so the same node's later Android call still performs the
        // whole setup: SetSdkKey, InitializeSdk and verbose logging.
        init.In("k", true);
        preloaded.In();
        incent.In();
        Assert.Empty(AppLovin.Calls);
        Assert.True(preloaded.False && incent.False);

        Application.platform = RuntimePlatform.Android;
        AppLovin.InterstitialPreloaded = AppLovin.IncentInterstitialReady = false;
        // The key and InitializeSdk appear once in the expected list: the second, fresh node only
        // switches verbose logging, so initialization is shared between node instances rather than
        // kept per node.
        init.In("k", true);
        new uScriptAct_AL_InitializeSDK().In("k", false);
        new uScriptAct_AL_PreloadInterstitialAd().In();
        new uScriptAct_AL_ShowInterstitialAd().In();
        new uScriptAct_AL_LoadIncentivizedInterstitialAd().In();
        new uScriptAct_AL_ShowIncentivizedInterstitialAd().In();
        Assert.Equal(new[] { "SetSdkKey:k", "InitializeSdk", "SetVerboseLoggingOn:true", "SetVerboseLoggingOn:false", "PreloadInterstitial",
            "ShowInterstitial", "LoadRewardedInterstitial", "ShowRewardedInterstitial" }, AppLovin.Calls);
        // On Android the conditions read the network on each In: False while both flags are clear,
        // then True once they are set, with no new call recorded.
        preloaded.In();
        incent.In();
        Assert.True(preloaded.False && incent.False);
        AppLovin.InterstitialPreloaded = AppLovin.IncentInterstitialReady = true;
        preloaded.In();
        incent.In();
        Assert.True(preloaded.True && incent.True);
    }

    [Fact]
    public void ChartboostCreatesOnceAndCachesByLocation()
    {
        var create = new uScriptAct_CB_CreateWithAppId();
        TV();
        // Neither the create nor the cache call leaves a trace on tvOS.
        create.In("app", "sig", "Cancel");
        new uScriptAct_CB_CacheInterstitial().In("Default");
        Assert.Empty(Chartboost.Calls);
        Application.platform = RuntimePlatform.Android;

        // The first Android create makes one Chartboost object carrying the given cancel axis; the
        // second node, with other ids, adds nothing while that object exists.
        create.In("app", "sig", "Back");
        new uScriptAct_CB_CreateWithAppId().In("x", "y", "z");
        Chartboost cb = Object.FindObjectOfType<Chartboost>();
        Assert.Equal("Back", cb.CancelInputAxisName);
        // Once the object is destroyed a create runs again; with an empty app id it calls plain
        // Create, and the empty axis name falls back to Cancel.
        Object.DestroyImmediate(cb.gameObject);
        create.In("", "sig", "");
        Assert.Equal("Cancel", Object.FindObjectOfType<Chartboost>().CancelInputAxisName);

        new uScriptAct_CB_CacheInterstitial().In("Default");
        // A null location is recorded as an empty one, giving cacheRewardedVideo: with nothing
        // after the colon.
        new uScriptAct_CB_CacheRewardVideo().In(null);
        new uScriptAct_CB_ShowInterstitial().In("Default");
        new uScriptAct_CB_ShowRewardVideo().In("Level");
        Assert.Equal(new[] { "CreateWithAppId:app,sig", "Create", "cacheInterstitial:Default", "cacheRewardedVideo:",
            "showInterstitial:Default", "showRewardedVideo:Level" }, Chartboost.Calls);

        // These conditions answer from the stub's cached sets and its visibility flag: False
        // before anything is cached, True for Default once it is.
        var hasInterstitial = new uScriptCon_CB_HasCachedInterstitial();
        var hasVideo = new uScriptCon_CB_HasCachedRewardVideo();
        var visible = new uScriptCon_CB_IsImpressionVisible();
        hasInterstitial.In("Default");
        hasVideo.In("Default");
        visible.In();
        Assert.True(hasInterstitial.False && hasVideo.False && visible.False);
        Chartboost.CachedInterstitials.Add("Default");
        Chartboost.CachedRewardedVideos.Add("Default");
        Chartboost.ImpressionVisible = true;
        hasInterstitial.In("Default");
        hasVideo.In("Default");
        visible.In();
        Assert.True(hasInterstitial.True && hasVideo.True && visible.True);
        // Caching is per location: Default being cached says nothing about Other.
        hasInterstitial.In("Other");
        Assert.True(hasInterstitial.False);
        // On tvOS both cache checks answer False even though Default is still cached.
        TV();
        hasInterstitial.In("Default");
        hasVideo.In("Default");
        Assert.True(hasInterstitial.False && hasVideo.False);
    }

    [Fact]
    public void GoogleInterstitialIsLoadedOnlyWhenTheNetworkAnswersAndShownOnce()
    {
        // net records the calls the Google nodes make, and its Deliver method reports a unit as
        // loaded.
        InterstitialAdNetwork net = InterstitialAdNetwork.GoogleMobileAds;
        var loaded = new uScriptCon_GMA_HasLoadedInterstitial();
        // With the platform the test starts on, the node picks the Android unit id and outputs it.
        new uScriptAct_GMA_LoadInterstitial().In("ios-u", "and-u", out string id);
        Assert.Equal("and-u", id);
        // A second load of the same unit adds no call, and until the network answers, the unit
        // counts as not loaded and Show records nothing.
        new uScriptAct_GMA_LoadInterstitial().In("ios-u", "and-u", out id);
        loaded.In("ios-u", "and-u", out id);
        Assert.True(loaded.False);
        new uScriptAct_GMA_ShowInterstitial().In("ios-u", "and-u", out id);
        // Delivering a different unit changes nothing; only the delivery for and-u makes it
        // loaded, and the condition then outputs that id.
        net.Deliver("other");
        net.Deliver("and-u");
        loaded.In("ios-u", "and-u", out id);
        Assert.True(loaded.True);
        Assert.Equal("and-u", id);

        // The first show records Show:and-u; the second records nothing, and the unit no longer
        // counts as loaded, so each load is shown once.
        new uScriptAct_GMA_ShowInterstitial().In("ios-u", "and-u", out id);
        new uScriptAct_GMA_ShowInterstitial().In("ios-u", "and-u", out id);
        loaded.In("ios-u", "and-u", out id);
        Assert.True(loaded.False);
        // Releasing twice records a single Destroy.
        new uScriptAct_GMA_ReleaseInterstitial().In("ios-u", "and-u", out id);
        new uScriptAct_GMA_ReleaseInterstitial().In("ios-u", "and-u", out id);
        Assert.Equal(new[] { "Load:and-u", "Show:and-u", "Destroy:and-u" }, net.Calls);

        // With an empty Android id the node outputs the empty id, records no call, and the unit is
        // not loaded; the count check below covers this.
        new uScriptAct_GMA_LoadInterstitial().In("ios-u", "", out id);
        loaded.In("ios-u", "", out id);
        Assert.Equal("", id);
        Assert.True(loaded.False);
        // On tvOS the load still outputs the Android id but records no call, so the list stays at
        // its three entries.
        TV();
        new uScriptAct_GMA_LoadInterstitial().In("ios-u", "and-u", out id);
        Assert.Equal("and-u", id);
        Assert.Equal(3, net.Calls.Count);
    }

    [Fact]
    public void AudienceNetworkInterstitialCycle()
    {
        // The same load, deliver, show and release cycle, here for Audience Network placement ids.
        InterstitialAdNetwork net = InterstitialAdNetwork.AudienceNetwork;
        var loaded = new uScriptCon_FBA_HasLoadedInterstitial();
        new uScriptAct_FBA_LoadInterstitial().In("ios-p", "and-p", out string id);
        loaded.In("ios-p", "and-p", out id);
        Assert.True(loaded.False);
        net.Deliver("and-p");
        loaded.In("ios-p", "and-p", out id);
        Assert.True(loaded.True);
        new uScriptAct_FBA_ShowInterstitial().In("ios-p", "and-p", out id);
        new uScriptAct_FBA_ReleaseInterstitial().In("ios-p", "and-p", out id);
        // A load with an empty Android id records nothing, so after the release the and-p
        // placement no longer counts as loaded.
        new uScriptAct_FBA_LoadInterstitial().In("ios-p", "", out id);
        loaded.In("ios-p", "and-p", out id);
        Assert.True(loaded.False);
        Assert.Equal(new[] { "Load:and-p", "Show:and-p", "Destroy:and-p" }, net.Calls);
    }

    [Fact]
    public void IronSourceInitializesWithAKeyAndShowsOnlyReadyAds()
    {
        var ready = new uScriptCon_IS_IsInterstitialReady();
        var video = new uScriptCon_IS_IsRewardedVideoAvailable();
        // An empty Android key skips initialization, and while uninitialized, loads, delivered
        // interstitials and rewarded availability are all ignored: both conditions answer False
        // and nothing is recorded.
        new uScriptAct_IS_InitializeSDK().In("ios-key", "");
        new uScriptAct_IS_LoadInterstitial().In();
        IronSourceService.DeliverInterstitial();
        IronSourceService.SetRewardedVideoAvailable(true);
        ready.In();
        video.In();
        Assert.True(ready.False && video.False);
        Assert.Empty(IronSourceService.Calls);

        // Only the first non-empty key initializes: the second node, with g2, adds no Init call.
        new uScriptAct_IS_InitializeSDK().In("ios-key", "g-key");
        new uScriptAct_IS_InitializeSDK().In("ios-key", "g2");
        // These shows add nothing to the expected list; what was reported before initialization
        // does not carry over, so nothing is ready yet.
        new uScriptAct_IS_ShowInterstitial().In("");
        new uScriptAct_IS_ShowRewardedVideo().In("p");
        // The load is recorded, but ready stays False until the interstitial is delivered.
        new uScriptAct_IS_LoadInterstitial().In();
        ready.In();
        Assert.True(ready.False);
        IronSourceService.DeliverInterstitial();
        IronSourceService.SetRewardedVideoAvailable(true);
        ready.In();
        video.In();
        Assert.True(ready.True && video.True);
        // Each show is recorded once, and showing the interstitial uses it up: ready answers False
        // afterwards.
        new uScriptAct_IS_ShowInterstitial().In("");
        new uScriptAct_IS_ShowRewardedVideo().In("p");
        ready.In();
        Assert.True(ready.False);
        Assert.Equal(new[] { "Init:g-key", "LoadInterstitial", "ShowInterstitial:", "ShowRewardedVideo:p" }, IronSourceService.Calls);

        // On tvOS rewarded video answers False and the show is not recorded, so four calls remain.
        TV();
        video.In();
        new uScriptAct_IS_ShowRewardedVideo().In("p");
        Assert.True(video.False);
        Assert.Equal(4, IronSourceService.Calls.Count);
    }

    [Fact]
    public void UnityAdsInitializesOnceAndShowsOnlyReadyPlacements()
    {
        // The first call fixes the game id and takes test mode from the debug-build flag at that
        // moment; the second call, outside a debug build and with another id, changes neither, and
        // debugMode stays off.
        Debug.isDebugBuild = true;
        new uScriptAct_UAds_Initialize().In("ios-g", "and-g");
        Debug.isDebugBuild = false;
        new uScriptAct_UAds_Initialize().In("ios-g", "other");
        Assert.Equal("and-g", Advertisement.GameId);
        Assert.True(Advertisement.TestMode);
        Assert.False(Advertisement.debugMode);

        var ready = new uScriptCon_UAds_IsAdReady();
        var show = new uScriptAct_UAds_ShowAd();
        // While and-p is not ready, the condition answers False and the show is skipped.
        ready.In("ios-p", "and-p");
        show.In("ios-p", "and-p");
        Assert.True(ready.False);
        Assert.Empty(Advertisement.Shown);
        // Once and-p is ready it is shown once; the show with an empty Android placement id shows
        // nothing.
        Advertisement.SetReady("and-p");
        ready.In("ios-p", "and-p");
        show.In("ios-p", "and-p");
        show.In("ios-p", "");
        Assert.True(ready.True);
        Assert.Equal(new[] { "and-p" }, Advertisement.Shown);
        // On tvOS the same ready placement answers False.
        TV();
        ready.In("ios-p", "and-p");
        Assert.True(ready.False);
    }

    [Fact]
    public void AdColonyAvailabilityFollowsTheZoneAndItsKind()
    {
        var video = new uScriptCon_AC_IsVideoAvailable();
        var vc = new uScriptCon_AC_IsVideoForVCAvailable();
        // The manager's app id and zones are used on the next Tick; the delivery made before it is
        // ignored, so video answers False.
        AdColonyManager mgr = AdColonyManager.Instance;
        mgr.appId = "app";
        mgr.zoneIds = new[] { "za", "zv" };
        AdColonyService.Deliver("za", false);
        video.In("zi", "za", "zm");
        Assert.True(video.False);
        // After one Tick the service has been configured with the app id and asked for an
        // interstitial in each zone, in zoneIds order.
        Tick();
        Assert.Equal(new[] { "Configure:app", "RequestInterstitial:za", "RequestInterstitial:zv" }, AdColonyService.Calls);
        // The second Deliver argument gives the zone's kind: za (false) counts as a plain video
        // but not a VC video, zv (true) as a VC video, and zx, never requested, counts as neither.
        AdColonyService.Deliver("za", false);
        AdColonyService.Deliver("zv", true);
        AdColonyService.Deliver("zx", false);
        video.In("zi", "za", "zm");
        vc.In("zi", "za", "zm");
        Assert.True(video.True && vc.False);
        vc.In("zi", "zv", "zm");
        video.In("zi", "zx", "zm");
        Assert.True(vc.True && video.False);
        // An empty zone id answers False.
        video.In("zi", "", "zm");
        Assert.True(video.False);
        // On tvOS even the delivered VC zone answers False.
        TV();
        vc.In("zi", "zv", "zm");
        Assert.True(vc.False);
    }
}
