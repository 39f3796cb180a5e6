using System.Collections.Generic;
using UnityEngine;

public class Pool : MonoBehaviour
{
    public static Pool instance;
    public GameObject prefab;
    public List<GameObject> list = new List<GameObject>();
    public int maxCount = 10;
    // Start is called before the first frame update
    void Start()
    {
        // Set in Start, so calls from other Awake methods find instance still null.
        instance = this;
    }

    public void Delete(GameObject go)
    {
        // Objects the pool does not hold are destroyed; pooled ones are only hidden for reuse.
        if (list.Contains(go)==false)
        {
            Destroy(go);
        }
        else
        {
            go.SetActive(false);
        }
    }

    public GameObject Create(Vector3 position, Quaternion qu, Transform parent)
    {
        GameObject ge = null;
        for (int i = 0; i < list.Count; i++)
        {
            // Reuses the first hidden pooled object before creating a new one.
            if (list[i].activeSelf == false)
            {
                ge = list[i];
                ge.SetActive(true);
                ge.transform.position = position;
                ge.transform.rotation = qu;
                ge.transform.SetParent(parent);
                break;
            }
        }
        if (ge == null)
        {
            ge = Instantiate(prefab, position, qu, parent);
            // Only objects made while the list holds fewer than maxCount are kept; later ones are
            // destroyed by Delete.
            if (list.Count < maxCount)
            {
                list.Add(ge);
            }
        }

        return ge;
    }
}
