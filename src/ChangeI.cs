using UnityEngine;
using UnityEngine.UI;

public class ChangeI : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // With Listen.cell "PF_11" this loads "PF/PF_11/ad" from a Resources folder; a missing
        // sprite leaves the image empty.
        GetComponent<Image>().sprite = (Sprite)Resources.Load(string.Format("PF/{0}/ad", Listen.cell), typeof(Sprite));
    }

    // Update is called once per frame
    void Update()
    {
        
        
    }
}
