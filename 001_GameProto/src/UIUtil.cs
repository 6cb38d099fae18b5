using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class UIUtil
{
    /// <summary>
    /// Sets the sprite and sizes the image to the largest size within maxSize that keeps the
    /// sprite's aspect ratio.
    /// </summary>
    public static void SetSpritePreserveAspectAndSize(Image image, Sprite sprite, Vector2 maxSize)
    {
        image.sprite = sprite;
        if (sprite == null)
        {
            return;
        }
        Vector2 spriteSize = sprite.rect.size;
        if (spriteSize.x <= 0f || spriteSize.y <= 0f)
        {
            image.rectTransform.sizeDelta = maxSize;
            return;
        }
        float scale = Mathf.Min(maxSize.x / spriteSize.x, maxSize.y / spriteSize.y);
        image.rectTransform.sizeDelta = spriteSize * scale;
    }

    /// <summary>
    /// Gives the image's RectTransform the pivot of its sprite, so sprites with an off-centre
    /// pivot (e.g. avatar frames) sit where they were drawn.
    /// </summary>
    public static void ApplyTexturePivotToImage(Image image)
    {
        Sprite sprite = image.sprite;
        if (sprite == null)
        {
            return;
        }
        Vector2 size = sprite.rect.size;
        if (size.x <= 0f || size.y <= 0f)
        {
            return;
        }
        image.rectTransform.pivot = new Vector2(sprite.pivot.x / size.x, sprite.pivot.y / size.y);
    }

    /// <summary>
    /// Scales a sprite renderer so its sprite covers width x height pixels of a screen
    /// screenHeight pixels high, seen by an orthographic camera of size orthographicSize.
    /// </summary>
    public static void ScaleSprite(SpriteRenderer spriteRenderer, float width, float height, float screenHeight, float orthographicSize)
    {
        if (spriteRenderer.sprite == null)
        {
            return;
        }
        Vector2 size = spriteRenderer.sprite.rect.size / spriteRenderer.sprite.pixelsPerUnit;
        if (size.x <= 0f || size.y <= 0f)
        {
            return;
        }
        float unitsPerPixel = orthographicSize * 2f / screenHeight;
        spriteRenderer.transform.localScale = new Vector3(width * unitsPerPixel / size.x, height * unitsPerPixel / size.y, 1f);
    }

    public static void ToText(TextMeshProUGUI text, int value)
    {
        text.text = value.ToString();
    }

    /// <summary>
    /// Puts the object and all its children on the named layer.
    /// </summary>
    public static void SetLayerRecursively(this GameObject gameObject, string layerName)
    {
        int layer = LayerMask.NameToLayer(layerName);
        foreach (Transform child in gameObject.GetComponentsInChildren<Transform>(true))
        {
            child.gameObject.layer = layer;
        }
    }
}
