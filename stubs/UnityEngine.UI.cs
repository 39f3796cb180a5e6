// Stand-in for Unity's UI Image: holds its sprite and draws nothing.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }
}
