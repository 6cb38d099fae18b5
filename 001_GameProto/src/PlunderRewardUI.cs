/*
 * Builds the plunder reward list from the collected-items table and drives its entrance animation.
 * Init copies the table's keys into list, refreshes the wrapped list to that count, then puts
 * every pooled item in either its animation start pose or its resting pose. The refresh callback
 * maps a row index back through list to an id and an amount. PlayAppearAnimation starts each
 * item's animation. The OK button only forwards to Event_OnRewardOKButtonClick.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Universal.UIAnimation;
using DG.Tweening;

public class PlunderRewardUI : MonoBehaviour {
	public Action Event_OnRewardOKButtonClick;
	public TextMeshProUGUI rewardOKButtonText;
	public Button rewardOKButton;
	public APWrapContent aPWrapContent;
	public  GameObject mask;

	public TextMeshProUGUI titleText;
	private List<int> list = new List<int>();

	void Awake(){
		rewardOKButton.onClick.AddListener (OnRewardOKButtonClick);
		aPWrapContent.InitializeWrapContent ();
		aPWrapContent.Event_OnCreateWrapContentItem += Event_OnCreateWrapContentItem;
		aPWrapContent.Event_OnRefreshWrapContentItem += Event_OnRefreshWrapContentItem;
		rewardOKButtonText.text = L10NMgr.GetText (29400007);
		titleText.text = L10NMgr.GetText (29400006);
	}

	public void Init(bool readyPlayAnimation = true){
		list.Clear ();	
		int i = 0;
		foreach (KeyValuePair<int, int> item in PlunderInProgressModel.AllCollectData) {
			
			list.Add (item.Key);
			i++;
		}

		// Item poses are set after the refresh because the refresh handler runs each item's Init,
		// which clears the white background that InitAnimation turns on.
		aPWrapContent.RefreshWrapContent (list.Count, true);
		InitAnimation (readyPlayAnimation);
	}

	private void Event_OnRefreshWrapContentItem(GameObject arg1, int arg2){	
		// arg2 is the row index into list, and the amount is looked up by the key stored at that
		// row.
		arg1.GetComponent<PlunderRewardItem> ().Init (list[arg2], PlunderInProgressModel.AllCollectData [list [arg2]]);
	}

	private void Event_OnCreateWrapContentItem(GameObject obj){
	}

	private void OnRewardOKButtonClick(){
		if (Event_OnRewardOKButtonClick != null) {
			Event_OnRewardOKButtonClick ();		
		}
	}

	private void InitAnimation(bool readyPlayAnimation){
		for (int i = 0; i < aPWrapContent.ItemList.Count; i++) {
			if (readyPlayAnimation) {
				aPWrapContent.ItemList [i].GetComponent<PlunderRewardItem> ().InitAnimation ();	
			} else {
				aPWrapContent.ItemList [i].GetComponent<PlunderRewardItem> ().ToNormol ();	
			}
		}
	}

	public void PlayAppearAnimation(){
		for (int i = 0; i < aPWrapContent.ItemList.Count; i++) {
			aPWrapContent.ItemList [i].GetComponent<PlunderRewardItem> ().PlayAnimation ();
		}

		// The Mask stays off for 0.2 s per item, capped at five items: 8 items give 1.0 s, 3 give
		// 0.6 s, and none gives 0 s.
		int index = 0;
		if (aPWrapContent.ItemList.Count > 5) {
			index = 5;
		} else {
			index = aPWrapContent.ItemList.Count;
		}
		mask.GetComponent<Mask> ().enabled = false;
		float temp = 2f;
		// The tweened float is never read; the tween is only a timer whose completion turns the
		// Mask's clipping back on.
		DOTween.To (delegate(){
			return temp;
		}, delegate(float x) {
			temp = x;
		}, 26f * 2, index * 0.2f).OnComplete(()=>{
			mask.GetComponent<Mask>().enabled = true;	
		});
	}
}
