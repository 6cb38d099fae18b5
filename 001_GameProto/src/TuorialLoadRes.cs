/*
 * Supplies the tutorial UI with sprites, localized strings and instantiated prefabs. Loaders that
 * take a mark read TutorialUIModel.currentTableData, so that data must be set before they are
 * called. When it is null they return null for images and a single space for text.
 */
using Universal.Tutorial;
using UnityEngine;

public class TuorialLoadRes : ITutorialUILoadMessage
{
    public TuorialLoadRes()
    { }

    public Sprite LoadImageSprite(string spriteName)
    {
        // spriteName is a path under the Sprite folder of a Resources directory.
        return Resources.Load<Sprite>($"Sprite/{spriteName}");
    }

    public Sprite LoadImageSprite(TutorialSection interval, int index, int mark)
    {
        if (TutorialUIModel.currentTableData != null)
        {
            // Only the dialogue icon mark is handled, from the BaseCamp atlas; every other mark
            // falls through to null.
            switch ((TutorialMark)mark)
            {
                case TutorialMark.Dialogue_Icon_Image:
                    return UGUISpriteAtlasMgr.LoadSprite(TutorialUIModel.currentTableData.icon, "BaseCamp");
            }
        }

        return null;
    }

    public string LoadTextString(TutorialSection interval, int index, int mark)
    {
        if (TutorialUIModel.currentTableData != null)
        {
            switch ((TutorialMark)mark)
            {
                case TutorialMark.Dialogue_Msg_Text:
                    var name = PlayerModel.Data.UserName;
                    // The localized line is a format string whose {0} placeholder receives the
                    // player's user name.
                    var text = string.Format(L10NMgr.GetText(TutorialUIModel.currentTableData.speakIndex), name);

                    return text;
                case TutorialMark.Dialogue_Schedule_Text:
                    return L10NMgr.GetText(TutorialUIModel.currentTableData.Schedule);
                case TutorialMark.Dialogue_Title_Text:
                    return L10NMgr.GetText(TutorialUIModel.currentTableData.title);
                case TutorialMark.DoubleText:
                    return L10NMgr.GetText(22900004);
                default:
                    // Unknown marks give a single space, not null or an empty string.
                    return " ";
            }
        }

        return " ";
    }

    public string LoadTextString(string text)
    {
        return L10NMgr.GetText(text);
    }

    public GameObject LoadPreset(TutorialSection interval, int index, string presetName)
    {
        // Each call instantiates a new copy of the prefab loaded from the TestGamePreset folder.
        return Object.Instantiate(Resources.Load($"TestGamePreset/{presetName}")) as GameObject;
    }
}
