// Stand-in for the UI layout and masking components (LayoutGroup, GridLayoutGroup, ContentSizeFitter, Mask):
// they hold their settings; no layout pass runs.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class LayoutGroup : UIBehaviour { }

    public class GridLayoutGroup : LayoutGroup
    {
        public Vector2 spacing { get; set; }
    }

    public class ContentSizeFitter : UIBehaviour { }

    public class Mask : UIBehaviour { }
}
