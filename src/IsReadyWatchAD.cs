/*
 * On each enable, asks the SDK about the "home_mfzs" ad, then after 0.05 seconds shows or hides g
 * from Sta.isRead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IsReadyWatchAD : MonoBehaviour
{
    public GameObject g;

    void Start()
    {
        
    }

    void Update()
    {

    }

    private void OnEnable()
    {
        SDKManager.Instance.IsAdReady("home_mfzs");
        StartCoroutine(Load());
    }

    IEnumerator Load()
    {
        // The flag is read once after this delay, so a later change is not reflected until the
        // next enable.
        yield return new WaitForSeconds(0.05f);
        if (Sta.isRead)
        {
            Debug.Log("准备好");
            g.SetActive(true);
        }
        else
        {
            Debug.Log("未准备好");
            g.SetActive(false);
        }
    }
}
