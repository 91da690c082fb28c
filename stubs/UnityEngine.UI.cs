// Stand-in for Unity UI (UnityEngine.UI): plain components that only mark the object; nothing is
// scaled, raycast or fitted.
namespace UnityEngine.UI
{
    public class CanvasScaler : MonoBehaviour
    {
    }

    public class GraphicRaycaster : MonoBehaviour
    {
    }

    public class ContentSizeFitter : MonoBehaviour
    {
    }
}
