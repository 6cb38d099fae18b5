using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sprites by atlas and name. A sprite asked for without an atlas is looked up in the sprite
/// atlas index (text asset "SpriteAtlasIni", lines "spriteName=atlasName"); the sprite is the
/// asset "atlasName/spriteName" (or "spriteName" when no atlas is known). Loaded sprites are kept.
/// </summary>
public static class UGUISpriteAtlasMgr
{
    public const string Sprite_Atlas_Ini = "SpriteAtlasIni";

    private static Dictionary<string, string> spriteAtlasDic;

    private static Dictionary<string, Sprite> spriteDic = new Dictionary<string, Sprite>();

    public static Sprite LoadSprite(string spriteName, string atlasName = "")
    {
        if (string.IsNullOrEmpty(atlasName))
        {
            if (spriteAtlasDic == null)
            {
                ReloadSpriteAtlasIni();
            }
            spriteAtlasDic.TryGetValue(spriteName, out atlasName);
        }
        string path = string.IsNullOrEmpty(atlasName) ? spriteName : atlasName + "/" + spriteName;
        Sprite sprite;
        if (spriteDic.TryGetValue(path, out sprite) && sprite != null)
        {
            return sprite;
        }
        sprite = ResMgr.Load<Sprite>(path);
        if (sprite != null)
        {
            sprite.name = spriteName;
            spriteDic[path] = sprite;
        }
        return sprite;
    }

    /// <summary>
    /// Reads the sprite atlas index again and forgets the loaded sprites (after assets change).
    /// </summary>
    public static void ReloadSpriteAtlasIni()
    {
        spriteAtlasDic = new Dictionary<string, string>();
        spriteDic.Clear();
        TextAsset ini = ResMgr.Load<TextAsset>(Sprite_Atlas_Ini);
        if (ini == null)
        {
            return;
        }
        foreach (string line in ini.text.Split('\n'))
        {
            int index = line.IndexOf('=');
            if (index > 0)
            {
                spriteAtlasDic[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
            }
        }
    }
}
