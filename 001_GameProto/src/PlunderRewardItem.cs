/*
 * Shows one reward entry, an icon and an amount, in a wrapped list and animates its entrance. Init
 * fills the entry. InitAnimation sets an enlarged, transparent start pose with the white
 * background opaque. PlayAnimation shrinks and fades the entry into place after a delay that grows
 * with its wrap index. ToNormol sets the final pose directly.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PlunderRewardItem : MonoBehaviour {
	public TextMeshProUGUI mountText;
	public CanvasGroup panel;
	public Image iconImage;
	public Image dividingImage;
	public Image whiteBackgroundImage;

	public void Init(int id, int mount){
		mountText.text = mount.ToString ();
		iconImage.sprite = GlobalVariable.GetMapObejctSprite (id.ToString());	
		// The divider shows on every fourth entry by wrap index: 0, 4, 8 and so on.
		if (GetComponent<APWrapContentItem> ().Index % 4 == 0) {
			dividingImage.gameObject.SetActive (true);
		} else {
			dividingImage.gameObject.SetActive (false);
		}
		whiteBackgroundImage.color = new Color (1f, 1f, 1f, 0);
	}

	public void ToNormol(){
		panel.transform.localScale = Vector3.one;
		panel.alpha = 1f;
		whiteBackgroundImage.color = new Color (1f, 1f, 1f, 0);
	}

	public void InitAnimation(){
		panel.transform.localScale = Vector3.one * 20f;
		panel.alpha = 0;
		whiteBackgroundImage.color = new Color (1f, 1f, 1f, 1f);
	}

	public void PlayAnimation(){
		int index = GetComponent<APWrapContentItem> ().Index;
		// Entries past index 5 get no scale pop; they are set to full size at once and only fade
		// in after 0.9 s.
		if (index > 5) {
			panel.transform.localScale = Vector3.one;
			panel.DOFade (1, 0.1f).SetDelay (0.9f);
			whiteBackgroundImage.color = new Color (1f, 1f, 1f, 0);
			return;
		}
		Sequence sequence = DOTween.Sequence ();
		Tweener tweenScale = panel.transform.DOScale (1, 0.15f).OnComplete (delegate() {
            SoundMgr.PlayPlunderShowReward();
		});
		Tweener tweenFade = panel.DOFade (1, 0.2f);
        // The delay is index × 0.15 s minus index/16 of one step, so index 4 gives 0.6 − 0.0375 =
        // 0.5625 s. The white flash starts clearing 0.1 s later and finishes just as the 0.15 s
        // shrink ends.
        whiteBackgroundImage.DOColor (new Color (1f, 1f, 1f, 0), 0.05f).SetDelay (index * 0.15f - 0.15f * (index / 16f) + 0.1f);
		sequence.Append (tweenFade);
		sequence.Join (tweenScale);
		sequence.SetDelay (index * 0.15f - 0.15f * (index / 16f));
	}
}
