using System;
using System.Text;
using TMPro;
using UnityEngine;

/// <summary>
/// Shared colours, text constants (rich-text sprite tags of the currency icons and signs), camera
/// sizes and small text helpers.
/// </summary>
public static class ComUtil
{
    public static Color Color_A = new Color(1f, 1f, 1f, 0f);
    public static Color Color_ChapterStartCountdown = new Color(1f, 1f, 1f, 1f);
    public static Color Color_ChapterStartCountdown_A = new Color(1f, 1f, 1f, 0f);
    public static Color Color_ChapterRewaredButtonColor = Color.white;

    public const string Expression_Gold = "<sprite name=\"icon_coin\">";
    public const string Expression_Stone = "<sprite name=\"icon_stone\">";
    public const string Expression_Gem = "<sprite name=\"icon_diamond\">";
    public const string Expression_AP = "<sprite name=\"icon_ap\">";
    public const string Expression_Refresh = "<sprite name=\"icon_refresh\">";
    public const string Expression_Warning = "<sprite name=\"icon_warning\">";
    public const string Expression_Warning_1 = "<sprite name=\"icon_warning_1\">";

    public const string Text_x = "x";
    public const string Text_Space = " ";
    public const string Text_Colon = ":";
    public const string Text_m = "m";
    public const string Text_s = "s";
    public const string TextNull = "";
    public const string TextContext = "...";
    /// <summary>
    /// {0}: colour as hex "RRGGBB", {1}: the text.
    /// </summary>
    public const string Text_Cusomize_Color = "<color=#{0}>{1}</color>";

    private const string Not_Enough_Color = "ff0000";

    public const float Camera_InitSize = 11f;
    public const float Camera_Plunder_Enter_Battle_Size = 8f;
    public const float Camera_Dragon_Dead_Size = 6f;

    public static string GetStringAdd(params object[] values)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < values.Length; i++)
        {
            sb.Append(values[i]);
        }
        return sb.ToString();
    }

    /// <summary>
    /// The icon tag of a currency (PlayerDataType number: gold, stone, gem); empty for others.
    /// </summary>
    public static string GetCurrencyExpression(int currency)
    {
        switch ((PlayerDataType)currency)
        {
            case PlayerDataType.CurrentGold:
                return Expression_Gold;
            case PlayerDataType.CurrentStone:
                return Expression_Stone;
            case PlayerDataType.CurrentGem:
                return Expression_Gem;
        }
        return string.Empty;
    }

    /// <summary>
    /// When the player has less of the currency than count, the text is rewritten as the
    /// currency's icon and count in red; otherwise it is left as it is.
    /// </summary>
    public static void SetCurrencyCount(PlayerDataType type, int count, TextMeshProUGUI text)
    {
        if (PlayerModel.GetCurrencyCountByType((int)type) < count)
        {
            text.text = GetCurrencyExpression((int)type) + Text_Space + string.Format(Text_Cusomize_Color, Not_Enough_Color, count);
        }
    }

    /// <summary>
    /// Shows a time in seconds since 1970 (UTC) as local date and time.
    /// </summary>
    public static void ShowTimeText(TextMeshProUGUI text, int time)
    {
        text.text = DateTimeOffset.FromUnixTimeSeconds(time).LocalDateTime.ToString("yyyy-MM-dd HH:mm");
    }

    /// <summary>
    /// The anchored position in canvasRect (anchors at its centre) of a world point seen by camera.
    /// </summary>
    public static Vector2 WorldToCanvasPosition(RectTransform canvasRect, Camera camera, Vector3 worldPosition)
    {
        Vector3 screen = camera.WorldToScreenPoint(worldPosition);
        Vector2 size = canvasRect.rect.size;
        return new Vector2((screen.x / Screen.width - 0.5f) * size.x, (screen.y / Screen.height - 0.5f) * size.y);
    }
}
