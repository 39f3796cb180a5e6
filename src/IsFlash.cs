/*
 * Shows F for one second only while the shared Sta.isFlash counter is zero, then increments it so
 * later instances skip the flash.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class IsFlash : MonoBehaviour
{
    public GameObject F;
    
    private void Awake()
    {
        //防止发烧友打开时闪烁，智能播放一次闪烁动画
        if (Sta.isFlash==0)
        {
            StartCoroutine(Load());
        }
    }

   

    IEnumerator Load()
    {
        F.SetActive(true);
        yield return new WaitForSeconds(1);
        F.SetActive(false);

        Sta.isFlash += 1;
    }


}
