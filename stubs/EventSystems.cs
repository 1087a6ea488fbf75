// Stand-in for UnityEngine.EventSystems, which MainUi.TopGunArmorAndPaintTaps.cs imports: the scene's input module.
// The host program plays it, so the type only holds the namespace.
namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { }
}
