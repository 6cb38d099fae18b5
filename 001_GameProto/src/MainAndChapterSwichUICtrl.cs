/*
 * Shows a random localized hint from tips entry 0 each time the switch screen appears.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Universal;
using Universal.UIAnimation;


public class MainAndChapterSwichUICtrl : UIBase {

    public TextMeshProUGUI desText;
    TipsData data;
    public override void OnCreate() {
        data = TableDataMgr.GetSingleTipsData(0);
    }
    public override void OnShow() {
        // Random.Range with ints excludes the upper bound, so any index from 0 to Length - 1 can
        // be picked.
        desText.text = L10NMgr.GetText(data.desList[UnityEngine.Random.Range(0, data.desList.Length)]);
    }
}
