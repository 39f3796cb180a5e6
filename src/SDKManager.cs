using UnityEngine;
using System;

public class SDKManager : MonoBehaviour
{
    static bool isExist = false;
    private static SDKManager _instance;
    public static SDKManager Instance
    {
        get
        {
            if(_instance==null)
            {
                _instance = new SDKManager();
            }
            return _instance;
        }
    }
    private void Awake()
    {
        Debug.Log("开始执行广告脚本");
        if (isExist == false)
        {
            // 唯一
            DontDestroyOnLoad(this.gameObject);
            isExist = true;
            _instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
    void Start()
    {
#if UNITY_ANDROID
        //广告配置
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidManager.Init();//安卓专用：初始化
        }
#endif
        OpenAd("banner");
    }
    //回调方法
    public void AdCheckCallBack(String param)
    {
        Debug.Log("AdCheckCallBack");
        String[] paramArray = param.Split('#');
        int resultId = int.Parse(paramArray[0]);
        String adName = paramArray[1];
        if (adName == "level_fail_mfzs")
        {
            if (resultId == 1)
            {
                Debug.Log("resultId == 1");
            }
            else
            {
                Debug.Log("resultId == 2");
            }
        }
        else if (adName == "home_mfzs")
        {
            if (resultId == 1)
            {
                Debug.Log("SDKManager:" + adName + ": is ready ...");
                //广告已准备好
                Sta.isRead = true;
            }
            else
            {
                Debug.Log("SDKManager:" + adName + ": is not ready ...");
                //广告未准备好
                Sta.isRead = false;
            }
        }
    }
    public void VideoCallBack(String param)
    {
        Debug.Log("VideoCallBack");
        String[] paramArray = param.Split('#');
        int resultId = int.Parse(paramArray[0]);
        string adName = paramArray[1];
        Debug.Log("SDKManager:id=" + resultId + "  name=" + adName);
        if (adName == "level_fail_mfzs")
        {
            if (resultId == 1)
            {
                //广告播放成功，正常奖励
            }
            else
            {
                //广告播放中途退出了，没有获得奖励
            }
        }
        else if (adName == "home_mfzs")
        {
        }
    }
    //打开广告的方法
    public void OpenAd(string adName)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            //广告打开方法
            AndroidManager.OpenAd(adName);//安卓专用：打开广告
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //unity写的ios的广告方法
        }
        Debug.Log("SDKManager:OpenAd->adName is " + adName);
    }
    //关闭广告
    public void CloseAd(string adName)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            //广告关闭方法
            AndroidManager.CloseAd(adName);//安卓专用：关闭广告
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //unity写的ios的广告方法
        }
        Debug.Log("SDKManager:CloseAd->adName is " + adName);
    }
    //是否准备
    public void IsAdReady(string adName)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            //广告准备方法
            AndroidManager.IsAdReady(adName);//安卓专用：检查广告是否准备
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //unity写的ios的广告方法
        }
        Debug.Log("SDKManager:IsAdReady->adName is " + adName);
    }
    //手机震动
    public void ShockPhone()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            //震动的
            AndroidManager.ShockPhone();//安卓专用：手机震动
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //unity写的ios的广告方法
        }
    }
    public void TJCustomEvent(string eventId)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidManager.TJCustomEvent(eventId);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //unity写的ios的广告方法
        }
    }
    public void TJCustomEvent(string eventId, string label)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidManager.TJCustomEvent(eventId, label);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //unity写的ios的广告方法
        }
    }

    public void OrderPay(int payId)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidManager.OrderPay(payId);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //unity写的ios的广告方法
        }
    }
    public void OrderPay(int payId, string userData)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidManager.OrderPay(payId, userData);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //unity写的ios的广告方法
        }
    }
    public void OrderPay(int payId, int price, string userData)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidManager.OrderPay(payId, price, userData);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //unity写的ios的广告方法
        }
    }

    public void UseCDKey(string dhm)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidManager.UseCDKey(dhm);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //unity写的ios的广告方法
        }
    }

    public int GetGiftCtrlFlagUse(int giftId)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return AndroidManager.GetGiftCtrlFlagUse(giftId);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //unity写的ios的广告方法
        }

        return 0;
    }

    public void OpenActivityPage()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidManager.OpenActivityPage();
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //unity写的ios的广告方法
        }
    }

    public void OpenActivityNotice()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidManager.OpenActivityNotice();
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //unity写的ios的广告方法
        }
    }

    public void OpenRank()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidManager.OpenRank();
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //unity写的ios的广告方法
        }
    }

    public void OpenUserAgreement()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidManager.OpenUserAgreement();
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //unity写的ios的广告方法
        }
    }
}
