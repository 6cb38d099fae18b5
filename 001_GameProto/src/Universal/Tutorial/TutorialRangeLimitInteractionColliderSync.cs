/*
 * Sets up a tutorial's allowed touch area from a width and height: a centre collider covers the
 * area and four side colliders sit beyond its edges. SetBoxColliderBoundary makes both masks
 * opaque, scales the first mask, turns everything back on through ShowALL, then sizes and places
 * the colliders. HideALL and ShowALL switch the centre's Image raycast, its Button and all five
 * colliders together. HideMask and SetMakeAlpa change only the masks' alpha.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Universal.Tutorial
{
    public class TutorialRangeLimitInteractionColliderSync : MonoBehaviour
    {
        /// <summary>
        /// Each side collider's centre is moved half of this value plus half the area out from the
        /// origin, so one that is this long across would touch the area's edge.
        /// </summary>
        public const float BASIC_VALUE = 1000f;
        public BoxCollider2D colliderPenetrate;
        public BoxCollider2D colliderUp;
        public BoxCollider2D colliderDown;
        public BoxCollider2D colliderLeft;
        public BoxCollider2D colliderRight;
        public GameObject mask;
        public GameObject mask1;

        /// <summary>
        /// 设置箱体碰撞体尺寸（根据传进来的尺寸\多余借的width值给四边的箱体碰撞体）
        /// </summary>
        /// <param name="width">碰撞体宽度</param>
        /// <param name="hight">碰撞体高度</param>
        public void SetBoxColliderBoundary(float width, float hight)
        {
            mask.GetComponent<CanvasGroup>().alpha = 1f;
            mask1.GetComponent<CanvasGroup>().alpha = 1f;
            // The scale is the area size in hundreds, enlarged by 1.3; for example, width 200
            // gives an x scale of 2.6.
            mask.transform.localScale = new Vector3(width / 100f * 1.3f, hight / 100f * 1.3f, 1f);
            // Re-enables anything an earlier HideALL switched off.
            ShowALL();
            colliderPenetrate.size = new Vector2(width, hight);
            colliderUp.offset    = new Vector2(0,    BASIC_VALUE / 2f + hight / 2f);
            colliderDown.offset  = new Vector2(0,    -1 * (BASIC_VALUE / 2f + hight / 2f));
            // With width 200, the offset is -(500 + 100) = -600.
            colliderLeft.offset  = new Vector2(-1 * (BASIC_VALUE / 2f + width / 2f), 0);
            colliderRight.offset = new Vector2(BASIC_VALUE / 2f + width / 2f, 0);
        }

        public void HideALL()
        {
            colliderPenetrate.GetComponent<Image>().raycastTarget = false;
            colliderPenetrate.GetComponent<Button>().enabled      = false;
            colliderPenetrate.enabled                             = false;
            colliderUp.enabled                                    = false;
            colliderDown.enabled                                  = false;
            colliderLeft.enabled                                  = false;
            colliderRight.enabled                                 = false;
        }
        public void HideMask()
        {
            mask.GetComponent<CanvasGroup>().alpha = 0f;
            mask1.GetComponent<CanvasGroup>().alpha = 0f;
        }

        public void ShowALL()
        {
            colliderPenetrate.GetComponent<Image>().raycastTarget = true;
            colliderPenetrate.GetComponent<Button>().enabled      = true;
            colliderPenetrate.enabled                             = true;
            colliderUp.enabled                                    = true;
            colliderDown.enabled                                  = true;
            colliderLeft.enabled                                  = true;
            colliderRight.enabled                                 = true;
        }
        /// <summary>
        /// Shows only the first mask and hides the second.
        /// </summary>
        public void SetMakeAlpa()
        {
            mask.GetComponent<CanvasGroup>().alpha = 1f;
            mask1.GetComponent<CanvasGroup>().alpha = 0f;
        }

    }
}
