/*
 * Fills and animates a detail panel for one monster. Awake wires the three buttons, sets fixed
 * labels and resets the five-edge diagram to full weight. Init then loads the monster's Spine
 * skeleton, stats, diagram weights and league bonuses from the table data and the combat-power
 * message. A tap on the monster plays a one-shot attack that pauses the floating tween. The Spine
 * Complete handler restores the looping idle and resumes floating, so Init's handler
 * re-registration and the isPlayingAttackAnimation flag must stay consistent. The OK and rename
 * buttons only notify listeners through the two Action fields, except when the panel is hosted as
 * MonsterDetailUI.
 */
using System;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using Spine;

public class MonsterBiologicalDetail : BindableMonoBehaviour
{
    /// <summary>
    /// Raised with no arguments; the panel itself does no renaming.
    /// </summary>
    public Action Event_OnChangeNameButtonClick;
    /// <summary>
    /// Raised only when the panel is not open as MonsterDetailUI; see
    /// OnBiologicalDetailOKButtonClick.
    /// </summary>
    public Action Event_OnBiologicalDetailOKButtonClick;

    public Transform monsterPanel;
    public Button changeNameButton;
    public TextMeshProUGUI changeNameText;
    public Text monsterTitleText;
    public TextMeshProUGUI monsterLevelText;
    public TextMeshProUGUI qualityText;
    public TextMeshProUGUI monsterTypeText;
    public Button monsterActionButton;
    public Image monsterTypeImage;

    public SkeletonAnimation monsterSpine;

    public TextMeshProUGUI physicalLimitDesText;
    public TextMeshProUGUI physicalLimitMountText;

    public TextMeshProUGUI powerOfDragonDesText;
    public TextMeshProUGUI powerOfDragonMountText;

    public TextMeshProUGUI powerDesText;
    public TextMeshProUGUI powerDesMountText;
    public TextMeshProUGUI attackPowerDesText;
    public TextMeshProUGUI monsterMsgText;
    public TextMeshProUGUI bloodDesText;

    public TextMeshProUGUI buildSpeedDesText;
    public TextMeshProUGUI collectSpeedDesText;
    public TextMeshProUGUI moveSpeedDesText;

    public TextMeshProUGUI attackPowerValueText;
    public TextMeshProUGUI bloodValueText;
    public TextMeshProUGUI collectSpeedValueText;
    public TextMeshProUGUI buildSpeedValueText;
    public TextMeshProUGUI moveSpeedValueText;

    public PolygonImage polygonImage;
    public Button biologicalDetailOKButton;
    public TextMeshProUGUI biologicalDetailOKText;

    /// <summary>
    /// True from the tap that starts the attack until its Complete event, and used to drop further
    /// taps meanwhile.
    /// </summary>
    bool isPlayingAttackAnimation = false;
    /// <summary>
    /// Created lazily by PlayFloatingAnimation and then only paused and resumed, never rebuilt.
    /// </summary>
    Tweener floatingTweener;

    void Awake()
    {
        changeNameButton.onClick.AddListener(OnChangeNameButtonClick);
        biologicalDetailOKButton.onClick.AddListener(OnBiologicalDetailOKButtonClick);
        monsterActionButton.onClick.AddListener(OnMonsterActionButtonClick);

        biologicalDetailOKText.text = L10NMgr.GetText(23300016);
        changeNameText.text = L10NMgr.GetText(23300015);
        // Weight 1 on all five edges shows a full shape until Init supplies the monster's values.
        polygonImage.edgeWeights.Weights[0] = 1f;
        polygonImage.edgeWeights.Weights[1] = 1f;
        polygonImage.edgeWeights.Weights[2] = 1f;
        polygonImage.edgeWeights.Weights[3] = 1f;
        polygonImage.edgeWeights.Weights[4] = 1f;
    }

    void Start()
    {
        monsterSpine.AnimationState.Complete += HandleAnimationStateComplete;
    }

    public void Init(MapObject mapObject)
    {
        // Removing before re-adding keeps repeated Init calls from registering the handler more
        // than once.
        if (monsterSpine.AnimationState != null)
        {
            monsterSpine.AnimationState.Complete -= HandleAnimationStateComplete;
        }

        // Read up front but used only in the league branch below.
        MonsterMessage message = GlobalVariable.GetSelfMonsterCombatPowerMessage(mapObject.Id);

        polygonImage.gameObject.SetActive(true);
        MapObjectData mapObejctData = mapObject.BasicData;

        Universal.UIAnimation.TransformExpansion.SetMaskEnable(
            Universal.UIAnimation.TransformExpansion.PlayUIAnimation(transform,
                Universal.UIAnimation.UIAnimationEnum.Appear),
            false
        );
        MonsterAttributesData monsterData = TableDataMgr.GetSingleMonsterAttributesData(mapObejctData.id);      

        GameObject monster = ResMgr.Load<GameObject>(mapObejctData.id.ToString());
        // Borrows the skeleton data from the loaded prefab; Initialize(true) rebuilds the skeleton
        // so the new asset replaces any earlier monster's.
        monsterSpine.skeletonDataAsset = monster.GetComponentInChildren<SkeletonAnimation>().SkeletonDataAsset;
        monsterSpine.Initialize(true);
        monsterSpine.state.SetAnimation(0, MapObject.ANI_NAME_IDLE, true);    
        // Puts the Spine mesh on the UI sorting layer at order 1005, so it is drawn by that
        // layer's ordering rather than the scene's.
        monsterSpine.GetComponent<MeshRenderer>().sortingLayerName = "UI";
        monsterSpine.GetComponent<MeshRenderer>().sortingOrder = 1005;


        if(monsterSpine.AnimationState != null)
        {
            monsterSpine.AnimationState.Complete += HandleAnimationStateComplete;
        }
        monsterTypeText.text = GlobalVariable.MonsterTypeString(monsterData.type) + "";
        monsterTypeImage.sprite = GlobalVariable.MonsterTypeSprite(monsterData.type);
        monsterTypeImage.SetNativeSize();
        monsterTitleText.text = GlobalVariable.GetMonsterName(mapObject);
        monsterLevelText.text = string.Format(L10NMgr.GetText(23300006), mapObejctData.level);
        qualityText.text = GlobalVariable.RarityToString(mapObejctData.rarity);
        qualityText.color = GlobalVariable.RarityToColor(mapObject.BasicData.rarity);

        physicalLimitDesText.text = L10NMgr.GetText(23300008);
        physicalLimitMountText.text = monsterData.ap.ToString();

        powerOfDragonDesText.text = L10NMgr.GetText(23500006);
        powerOfDragonMountText.text =monsterData.dragonPower.ToString();

        powerDesText.text = L10NMgr.GetText(23500005);
        // Table values are scaled by 1000, so 750 becomes 0.75; edges 1 to 4 take diagram entries
        // in reverse order (4, 3, 2, 1), while edge 0 keeps entry 0.
        polygonImage.edgeWeights.Weights[0] = monsterData.diagram[0] / 1000f;
        polygonImage.edgeWeights.Weights[1] = monsterData.diagram[4] / 1000f;
        polygonImage.edgeWeights.Weights[2] = monsterData.diagram[3] / 1000f;
        polygonImage.edgeWeights.Weights[3] = monsterData.diagram[2] / 1000f;
        polygonImage.edgeWeights.Weights[4] = monsterData.diagram[1] / 1000f;

        monsterMsgText.text = L10NMgr.GetText(mapObejctData.describe);

        attackPowerDesText.text = L10NMgr.GetText(23300010);
        bloodDesText.text = L10NMgr.GetText(23300011);
        collectSpeedDesText.text = L10NMgr.GetText(23300012);
        buildSpeedDesText.text = L10NMgr.GetText(23300013);
        moveSpeedDesText.text = L10NMgr.GetText(23300014);

        PlayFloatingAnimation();

        //是否在联盟里
        if (PlayerModel.Data.LeagueId > 0)
        {
            // Base value plus league bonus, e.g. a table value of 500 and a message value of 620
            // show "500+120".
            powerDesMountText.text = monsterData.fightingValue.ToString() + "+" + 
            (message.fightingValue - monsterData.fightingValue).ToString();

            // Here the message values are appended as they are, not as a difference.
            attackPowerValueText.text = string.Format("{0}+{1}", monsterData.bulletDamage, message.attack);
            bloodValueText.text = string.Format("{0}+{1}", monsterData.bloodVolume, message.hp);
        }
        else
        {
            attackPowerValueText.text = monsterData.bulletDamage.ToString();
            bloodValueText.text = monsterData.bloodVolume.ToString();
            powerDesMountText.text = monsterData.fightingValue.ToString();
        }

        // Rates are inverted and shown as a percentage, e.g. collectRate 0.5 gives 200 and 2 gives
        // 50; the cast truncates.
        collectSpeedValueText.text = ((int)(1.0f / monsterData.collectRate * 100)).ToString();
        buildSpeedValueText.text = ((int)(1.0f / monsterData.buildRate * 100)).ToString();
        // Move speed is not inverted: 1.5 shows 150.
        moveSpeedValueText.text = ((int)(monsterData.moveSpeed * 100)).ToString();

    }

    public void InitName(MapObject mapObject)
    {
        // A custom name wins; otherwise the localized table name is used.
        if (mapObject.MonsterName != string.Empty)
        {
            monsterTitleText.text = mapObject.MonsterName;
        }
        else
        {
            monsterTitleText.text = L10NMgr.GetText(mapObject.BasicData.name);
        }
    }

    void OnMonsterActionButtonClick()
    {
        if (isPlayingAttackAnimation)
        {
            return;
        }

        isPlayingAttackAnimation = true;
        // Stops the float so the attack plays in place; HandleAnimationStateComplete resumes it.
        floatingTweener.Pause();

        // Clearing tracks and resetting to the setup pose keeps idle keys from bleeding into the
        // attack; the attack is non-looping so Complete fires once it ends.
        monsterSpine.state.ClearTracks();
        monsterSpine.Skeleton.SetToSetupPose();
        monsterSpine.state.SetAnimation(0, MapObject.ANI_NAME_ATTACK, false);
    }

    void OnBiologicalDetailOKButtonClick()
    {
        // When shown as the MonsterDetailUI window it is closed through UIMgr; when embedded
        // elsewhere it hides itself and tells its owner.
        if(UIMgr.IsOpen("MonsterDetailUI"))
        {
            UIMgr.HideUI("MonsterDetailUI");
        }
        else
        {
            this.gameObject.SetActive(false);
            if(Event_OnBiologicalDetailOKButtonClick != null)
            {
                Event_OnBiologicalDetailOKButtonClick();
            }
        }
    }


    void OnChangeNameButtonClick()
    {
        if(Event_OnChangeNameButtonClick != null)
        {
            Event_OnChangeNameButtonClick();
        }
    }

    void HandleAnimationStateComplete(TrackEntry trackEntry)
    {
        // The looping idle also raises Complete at the end of each loop, so only the attack's
        // completion is acted on.
        if (trackEntry.animation.name.Equals("attack"))
        {
            isPlayingAttackAnimation = false;
            monsterSpine.state.SetAnimation(0, MapObject.ANI_NAME_IDLE, true);

            PlayFloatingAnimation();
        }
    }

    void PlayFloatingAnimation()
    {
        // Also clears the attack flag, so Init resets a panel reopened during an attack.
        isPlayingAttackAnimation = false;

        if (floatingTweener == null)
        {
            floatingTweener = AnimMgr.PlayFloatingAnimation(monsterSpine.transform, -30f, 30f, 0.8f);
        }
        else
        {
            floatingTweener.Play();
        }
    }
}
