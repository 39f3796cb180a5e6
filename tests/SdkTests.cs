/*
 * Tests that SDKManager and AndroidManager turn requests into activity calls, recorded as
 * "method(arg, arg)" strings, and that answers preset by method name come back to the caller. For
 * the forwarded set, calls reach the activity on Android and not on other platforms. The callback
 * tests feed strings shaped "id#name" straight to SDKManager.Instance.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SdkTests : EngineTest
{
    [Fact]
    public void FirstSdkManagerKeepsItsObjectAndStartOpensTheBanner()
    {
        SDKManager first = Engine.Create<SDKManager>("SDKManager");
        // A second SDKManager loses its object, while the first survives a scene load and becomes
        // Instance. One frame later, the only activity call is the banner opening.
        SDKManager later = Engine.Create<SDKManager>("SDKManager");
        Assert.DoesNotContain(later.gameObject, Engine.objects);

        UnityEngine.SceneManagement.SceneManager.LoadScene("Home");
        Engine.Frame(Engine.Step);

        Assert.Contains(first.gameObject, Engine.objects);
        Assert.Same(first, SDKManager.Instance);
        Assert.Equal(new[] { "openAd(banner)" }, Activity.calls);
    }

    /// <summary>
    /// Each pair is a call and the text it must record; arguments are joined with ", " as Call
    /// writes them.
    /// </summary>
    public static TheoryData<Action<SDKManager>, string> Forwarded => new TheoryData<Action<SDKManager>, string>
    {
        { sdk => sdk.OpenAd("home_mfzs"), "openAd(home_mfzs)" },
        { sdk => sdk.CloseAd("banner"), "closeAd(banner)" },
        { sdk => sdk.IsAdReady("home_mfzs"), "isAdReady(home_mfzs)" },
        { sdk => sdk.OrderPay(3), "orderPay(3)" },
        { sdk => sdk.OrderPay(3, "coins"), "orderPay(3, coins)" },
        { sdk => sdk.OrderPay(3, 600, "coins"), "orderPay(3, 600, coins)" },
        { sdk => sdk.UseCDKey("ABC123"), "useCDKey(ABC123)" },
        { sdk => sdk.GetGiftCtrlFlagUse(7), "getGiftCtrlFlagUse(7)" },
        { sdk => sdk.TJCustomEvent("level_win"), "TJCustomEvent(level_win)" },
        { sdk => sdk.TJCustomEvent("level_win", "12"), "TJCustomEvent(level_win, 12)" },
        { sdk => sdk.ShockPhone(), "ShockPhone()" },
        { sdk => sdk.OpenActivityPage(), "openActivity()" },
        { sdk => sdk.OpenActivityNotice(), "openActivityNotice()" },
        { sdk => sdk.OpenRank(), "openRank()" },
        { sdk => sdk.OpenUserAgreement(), "openUserAgreement()" },
    };

    [Theory, MemberData(nameof(Forwarded))]
    public void SdkManagerReachesTheActivityOnAndroidOnly(Action<SDKManager> call, string java)
    {
        AndroidManager.Init();
        call(SDKManager.Instance);
        Assert.Equal(new[] { java }, Activity.calls);

        Activity.calls.Clear();
        // Off Android, the same call must not reach the activity at all.
        Application.platform = RuntimePlatform.WindowsEditor;
        call(SDKManager.Instance);
        Assert.Empty(Activity.calls);
    }

    [Fact]
    public void GiftFlagIsTheActivitysAnswerOnAndroid()
    {
        AndroidManager.Init();
        Activity.answers["getGiftCtrlFlagUse"] = 1;
        Assert.Equal(1, SDKManager.Instance.GetGiftCtrlFlagUse(7));

        Application.platform = RuntimePlatform.WindowsEditor;
        // Off Android, the flag falls back to 0 without asking the activity.
        Assert.Equal(0, SDKManager.Instance.GetGiftCtrlFlagUse(7));
    }

    /// <summary>
    /// Id 1 of home_mfzs sets the flag and id 2 of it clears it. With another ad name, a flag that
    /// was true stays true.
    /// </summary>
    [Theory]
    [InlineData(false, "1#home_mfzs", true)]
    [InlineData(true, "2#home_mfzs", false)]
    [InlineData(true, "1#level_fail_mfzs", true)]
    public void AdCheckCallBackSetsReadyForTheHomeAdOnly(bool before, string param, bool after)
    {
        Sta.isRead = before;
        SDKManager.Instance.AdCheckCallBack(param);
        Assert.Equal(after, Sta.isRead);
    }

    [Fact]
    public void VideoCallBackLogsIdAndName()
    {
        // The expected log text has two spaces between the id and the name.
        Assert.Contains("SDKManager:id=2  name=level_fail_mfzs", Log(() => SDKManager.Instance.VideoCallBack("2#level_fail_mfzs")));
    }

    [Fact]
    public void ExitDialogAndMoreGamesAskTheActivity()
    {
        AndroidManager.Init();
        Activity.answers["isSupportExit"] = true;
        Activity.answers["isMoreGameBtn"] = true;

        Assert.True(AndroidManager.IsSupportExit());
        AndroidManager.OpenExitGame();
        Assert.True(AndroidManager.IsMoreGameBtn());
        AndroidManager.OpenMoreGame();

        // The calls are expected in the order they were made, each one once.
        Assert.Equal(new[] { "isSupportExit()", "openExitGame()", "isMoreGameBtn()", "openMoreGame()" }, Activity.calls);
    }

    [Fact]
    public void IconsComeFromTheActivityAfterInit()
    {
        // Clearing the private activity reference mimics a manager that was never initialized. The
        // count reads 0, the URL reads a fixed message, and a click records nothing.
        typeof(AndroidManager).GetField("m_curActivity", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Assert.Equal(0, AndroidManager.GetIconCount());
        Assert.Equal("the iconURL is null...", AndroidManager.GetIconURL(1));
        AndroidManager.OnIconClicked(1);
        Assert.Empty(Activity.calls);

        AndroidManager.Init();
        // After Init, the activity's preset answers come straight through.
        Activity.answers["GetIconCount"] = 2;
        Activity.answers["GetIconURL"] = "icon1.png";
        Assert.Equal(2, AndroidManager.GetIconCount());
        Assert.Equal("icon1.png", AndroidManager.GetIconURL(1));
        AndroidManager.OnIconClicked(1);
        Assert.Equal(new[] { "GetIconCount()", "GetIconURL(1)", "OnIconClicked(1)" }, Activity.calls);
    }
}
