/*
 * Picks random dice sprites: ChangeImage loads random_dice_0 to 3 and SetDiceImage loads dice_0 to
 * 5, as integer Random.Range excludes its maximum.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoginAnimEvent : MonoBehaviour
{
    public Image randomImage;
    public void ChangeImage()
    {
        randomImage.sprite = UGUISpriteAtlasMgr.LoadSprite("random_dice_" + UnityEngine.Random.Range(0, 4), string.Empty);
    }

    public void SetDiceImage()
    {
        randomImage.sprite = UGUISpriteAtlasMgr.LoadSprite("dice_" + UnityEngine.Random.Range(0, 6), string.Empty);

    }
}
