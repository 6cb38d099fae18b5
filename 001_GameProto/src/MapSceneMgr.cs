/*
 * Static access to a scene-wide map tip and full-screen mask, using the single instance registered
 * in Awake. The UI is built from prefab under panter the first time any static method finds
 * fullSceneMask null, and Init stores the tip background, the two tip images and the text. ShowTip
 * makes these opaque white, plays the error sound, waits 2 s and fades them to ComUtil.Color_A.
 * The mask methods only switch the mask object on or off.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

public class MapSceneMgr : MonoBehaviour {

    public Transform prefab;
    public Transform panter;
    public TextMeshProUGUI tipText;
    public Image tipBackGround;
    public GameObject fullSceneMask;
    
    static MapSceneMgr instance;
    private Image tipImage;
    private Image tip1Image;

    void Awake()
    {
        // Every static method reads instance, so a MapSceneMgr must have run Awake before any of
        // them is called.
        instance = this;
    }
    public static void Init()
    {
        // fullSceneMask serves as the already-built flag, so once it is set, Init does nothing.
        if (instance.fullSceneMask == null)
        {
            RectTransform UI = Instantiate(instance.prefab) as RectTransform;
            UI.SetParent(instance.panter, false);
            instance.tipBackGround = UI.Find("MapTipInterface").GetComponent<Image>();
            instance.tipText = UI.Find("MapTipInterface/TipText").GetComponent<TextMeshProUGUI>();
            instance.fullSceneMask = UI.Find("FullScreenMask").gameObject;

            instance.tipImage = instance.tipBackGround.transform.Find("tip").GetComponent<Image>();            
            instance.tip1Image = instance.tipBackGround.transform.Find("tip1").GetComponent<Image>();

            // All tip parts start in ComUtil.Color_A, the colour ShowTip fades back to, and the
            // mask starts hidden.
            instance.tipImage.color = ComUtil.Color_A;
            instance.tip1Image.color = ComUtil.Color_A;
            instance.tipText.color = ComUtil.Color_A;
            instance.tipBackGround.color = ComUtil.Color_A;
            instance.fullSceneMask.SetActive(false);
        }
    }
    /// <summary>
    /// 弹出地图提示
    /// </summary>
    /// <param name="content"></param>
    public static void ShowTip(string content)
    {
        if (instance.fullSceneMask == null)
        {
            Init();
        }
        // Any colour fade still running on the four parts is stopped before they are reset to
        // white for the new message.
        DOTween.Kill(instance.tipText, false); 
        DOTween.Kill(instance.tipBackGround, false);

        DOTween.Kill(instance.tipImage, false);
        DOTween.Kill(instance.tip1Image, false);

        instance.tipText.color = Color.white;
        instance.tipBackGround.color = Color.white;
        instance.tipImage.color = Color.white;
        instance.tip1Image.color = Color.white;

        instance.tipText.text = content;

        SoundMgr.PlayError();

        // Scaling to 1 only serves as a 2 s delay before the 0.5 s fade out.
        instance.tipBackGround.transform.DOScale(1, 2f).OnComplete(() => 
        {
            instance.tipBackGround.DOColor(ComUtil.Color_A, 0.5f);
            instance.tip1Image.DOColor(ComUtil.Color_A, 0.5f);
            instance.tipImage.DOColor(ComUtil.Color_A, 0.5f);

            instance.tipText.DOColor(ComUtil.Color_A, 0.5f);
        });
    }
    public static void ShowFullSceneMask()
    {
        if (instance.fullSceneMask == null)
        {
            Init();
        }
        instance.fullSceneMask.SetActive(true);
    }
    public static void CloseFullSceneMask()
    {
        if (instance.fullSceneMask == null)
        {
            Init();
        }
        instance.fullSceneMask.SetActive(false);
    }
}
