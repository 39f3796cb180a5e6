using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DJS : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnEnable()
    {
        // Disabling the object stops this coroutine, so each enable restarts the full 60 seconds.
        StartCoroutine(Load_DJS());
    }


    IEnumerator Load_DJS()
    {
        yield return new WaitForSeconds(60);
        gameObject.SetActive(false);
    }

}
