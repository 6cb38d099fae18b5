using UnityEngine;
using UnityEngine.UI;

namespace Universal.Tutorial
{
    /// <summary>
    /// The guide's dimming layer: a mask of the given colour with a clear rectangle over the target
    /// the step points at.
    /// </summary>
    public class TutorialHighlightTipRectangle : MonoBehaviour
    {
        public Image mask;
        public RectTransform highlightRect;

        public void RefreshMask(Image target, Color maskColor)
        {
            mask.color = maskColor;
            highlightRect.position = target.rectTransform.position;
            highlightRect.sizeDelta = target.rectTransform.sizeDelta;
        }
    }
}
