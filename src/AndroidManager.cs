/*
 * Bridges Unity code to Java methods on the current Android activity. Init looks up UnityPlayer
 * and caches its currentActivity in a static field. Every other static method checks that field
 * and, while it is null, does nothing or returns a fallback (0, false or a placeholder text). Each
 * wrapper forwards its arguments to the Java method named by its string, so that name and the
 * argument types must match a method on the activity.
 */
using UnityEngine;


/// <summary>
/// 调用安卓端函数
/// </summary>
public class AndroidManager : MonoBehaviour
{
    /// <summary>
    /// 安卓的java调用类
    /// </summary>
    private static AndroidJavaClass m_unityPlayer;
    /// <summary>
    /// 调用目标的context对象
    /// </summary>
    private static AndroidJavaObject m_curActivity;

    /// <summary>
    /// Must run before any other call in this class, or every wrapper keeps doing nothing. Calling
    /// it again simply replaces both cached objects.
    /// </summary>
    public static void Init()
    {
        m_unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        m_curActivity = m_unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    }

    public static void IsAdReady(string nameAd)
    {
        if (m_curActivity != null)
        {
            m_curActivity.Call("isAdReady", nameAd);
        }
    }

    public static void OpenAd(string nameAd)
    {
        if (m_curActivity != null)
        {
            m_curActivity.Call("openAd", nameAd);
        }
    }

    
    public static void CloseAd(string nameAd)
    {
        if (m_curActivity != null)
        {
            m_curActivity.Call("closeAd", nameAd);
        }
    }

    public static void UseCDKey(string dhm)
    {
        if (m_curActivity != null)
        {
            m_curActivity.Call("useCDKey", dhm);
        }
    }

    /// <summary>
    /// Returns 0 when Init has not set the activity, so callers cannot tell that case from a real 0
    /// result.
    /// </summary>
    public static int GetGiftCtrlFlagUse(int giftId)
    {
        if (m_curActivity != null)
        {
            return m_curActivity.Call<int>("getGiftCtrlFlagUse", giftId);
        }
        return 0;
    }

    public static void OpenExitGame()
    {
        if (m_curActivity != null)
        {
            m_curActivity.Call("openExitGame");
        }
    }

    /// <summary>
    /// False without an activity, so callers treat exit support as absent.
    /// </summary>
    public static bool IsSupportExit()
    {
        if (m_curActivity != null)
        {
            return m_curActivity.Call<bool>("isSupportExit");
        }

        return false;
    }

    public static void OpenActivityPage()
    {
        if (m_curActivity != null)
        {
            m_curActivity.Call("openActivity");
        }
    }

    public static void OpenActivityNotice()
    {
        if (m_curActivity != null)
        {
            m_curActivity.Call("openActivityNotice");
        }
    }

    public static void OpenRank()
    {
        if (m_curActivity != null)
        {
            m_curActivity.Call("openRank");
        }
    }

    public static void OpenUserAgreement()
    {
        if (m_curActivity != null)
        {
            m_curActivity.Call("openUserAgreement");
        }
    }



    /// <summary>
    /// The three OrderPay overloads call the same Java name with one, two or three arguments, so
    /// the activity needs a matching overload taking int, (int, String) or (int, int, String).
    /// </summary>
    public static void OrderPay(int payId)
    {
        if (m_curActivity != null)
        {
            m_curActivity.Call("orderPay", payId);
        }
    }

    public static void OrderPay(int payId, string userData)
    {
        if (m_curActivity != null)
        {
            m_curActivity.Call("orderPay", payId, userData);
        }
    }

    public static void OrderPay(int payId,int price, string userData)
    {
        if (m_curActivity != null)
        {
            m_curActivity.Call("orderPay", payId, price, userData);
        }
    }


    public static bool IsMoreGameBtn()
    {
        if (m_curActivity != null)
        {
            return m_curActivity.Call<bool>("isMoreGameBtn");
        }
        return false;
    }

    public static void OpenMoreGame()
    {
        if (m_curActivity != null)
        {
            m_curActivity.Call("openMoreGame");
        }
    }

    /// <summary>
    /// Both overloads forward to one Java name, with or without a label string.
    /// </summary>
    public static void TJCustomEvent(string eventId)
    {
        if (m_curActivity != null)
        {
            m_curActivity.Call("TJCustomEvent", eventId);
        }
    }

    public static void TJCustomEvent(string eventId, string label)
    {
        if (m_curActivity != null)
        {
            m_curActivity.Call("TJCustomEvent", eventId, label);
        }
    }

    public static void ShockPhone()
    {
        if (m_curActivity != null)
        {
            m_curActivity.Call("ShockPhone");
        }
    }

    public static void OnIconClicked(int id)
    {
        if (m_curActivity != null)
        {
            m_curActivity.Call("OnIconClicked", id);
        }
    }

    public static string GetIconURL(int id)
    {
        // This text is returned when there is no activity, so callers get it instead of a URL.
        string iconUrl = "the iconURL is null...";
        if (m_curActivity != null)
        {
            iconUrl = m_curActivity.Call<string>("GetIconURL", id);
        }
        return iconUrl;
    }

    public static int GetIconCount()
    {
        // Stays 0 without an activity, so a loop bounded by GetIconCount runs zero times.
        int tmpCount = 0;
        if (m_curActivity != null)
        {
            tmpCount = m_curActivity.Call<int>("GetIconCount");
        }
        return tmpCount;

    }
}
