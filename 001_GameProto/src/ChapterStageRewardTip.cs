/*
 * Shows the reward of a chapter's chest stage: a title from the map object's name, an icon loaded
 * by the id, and how much remains to reach the current stage threshold. Awake starts AnimMgr's ray
 * rotation animation on the three lights, the icon and the particle once. Closing raises
 * Event_Hide before deactivating the object.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;
using Universal.UIAnimation;

public class ChapterStageRewardTip : MonoBehaviour {

    public Action Event_Hide;

    public TextMeshProUGUI titleText;

    public TextMeshProUGUI desText;

    public Image iconImage;

    public Button closeButton;

    public TextMeshProUGUI closeText;

    public Transform backGround;
    
    public Transform light1;

    public Transform light2;

    public ParticleSystem particle;

    public Transform light3;

    void Awake () {
        closeButton.onClick.AddListener (OnCloseButtonClick);
        closeText.text = L10NMgr.GetText (21200003);
        AnimMgr.PlayRayRotationAnimation(light1, light2, light3, iconImage.transform, particle, "ChapterSelectUI", null);
    }

    private void OnCloseButtonClick () {
        if (Event_Hide != null) {
            Event_Hide ();
        }
        this.gameObject.SetActive (false);
    }

    public void InitData (int id) {
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);
        int nameId = TableDataMgr.GetSingleMapObjectData (id).name;
        titleText.text = L10NMgr.GetText (nameId);
        // chest_stage is clamped to the last index of ChapterModel.stages: with 3 stages and
        // chest_stage 5, stages[2] is used, and with stages[2] = 30 and chest_stage_count 12 the
        // text shows 18.
        int stageIndex = ChapterModel.CurrentChapterInfo.chest_stage >= ChapterModel.stages.Length ? ChapterModel.stages.Length - 1 : ChapterModel.CurrentChapterInfo.chest_stage;
        int ap = ChapterModel.stages[stageIndex] - ChapterModel.CurrentChapterInfo.chest_stage_count;
        desText.text = string.Format (L10NMgr.GetText (21200002), ap);
        iconImage.sprite = UGUISpriteAtlasMgr.LoadSprite (id.ToString (), string.Empty);
        this.gameObject.SetActive (true);
    }
}
