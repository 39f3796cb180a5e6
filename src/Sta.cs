using UnityEngine;

public static class Sta
{
    /// <summary>
    /// Flashes played this run; IsFlash plays only while it is 0.
    /// </summary>
    public static int isFlash;
    /// <summary>
    /// Whether the "home_mfzs" ad is ready, as SDKManager.AdCheckCallBack last heard.
    /// </summary>
    public static bool isRead;
}
