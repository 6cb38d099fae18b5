/*
 * Drives and edits a tutorial overlay canvas made of four UI parts, held in formationList at the
 * CLICK, INDICATING, MOVE and DIALOGUE indexes. ShowUI hides every part, then calls RefreshUI at
 * once or hands the data to Update, which counts startWaitTime down first. RefreshUI stores the
 * step's ids, and RefreshGuideUI switches parts, stored transforms, highlight mask and full-screen
 * blocker per tutorial type. Selected list children or loaded presets are then restored.
 * MergerTutorialUIData goes the other way, reading the live transforms back into a TutorialUIData
 * that the replace prompt passes to TutorialUIModel.DataInput. Clicks raise Event_GuideFeedback,
 * and an armed endTimeOver countdown calls TutorialModel.NextStep.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using System;
namespace Universal.Tutorial
{
    /// <summary>
    /// One UI part. It has a root object, a list of alternative children of which at most one is
    /// shown through listIndex, and a structure type choosing between that list and a loaded preset
    /// instance. A listIndex of -1 means no list child is chosen.
    /// </summary>
    [Serializable]
    public class TutorialFormation
    {
        public GameObject basicGameObejct;
        public List<GameObject> list;
        public StructureType structureType;
        public GameObject preset;
        public int listIndex = -1;
    }

    public class TutorialUIDataEditor : MonoBehaviour
    {

        /// <summary>
        /// These four values index formationList, so the inspector list must keep this order and
        /// hold at least four entries. RefreshUI, RefreshGuideUI and MergerTutorialUIData read all
        /// four.
        /// </summary>
        public const int CLICK = 0;// 手指点
        public const int INDICATING = 1;// 特效
        public const int MOVE = 2;// 手指动
        public const int DIALOGUE = 3;// 显示框

        public const float WAITTIME = 5f;
        //事件
        public static Action<TutorialSection, int> Event_GuideFeedback;

        [SerializeField, EnumLabelAttribute("我是的类型")]
        public TutorialSection intervalId;
        [SerializeField]
        public int tutorialId=0;
        [SerializeField]
        public TutorialUIType tutorialUiType;
        public TutorialType tutorialType;

        /// <summary>
        /// Holds canvas-space points. ChangeDragAnimation writes indexes 0 and 1 directly, so the
        /// list must already contain two entries when it is called.
        /// </summary>
        public List<Vector2> movePostion = new List<Vector2>(2);//起始点和终点
        public float moveTime = 0.7f;
        public string showDialogue = string.Empty;

        /// <summary>
        /// Both this and endTimeOver act as countdowns that Update decrements by Time.deltaTime.
        /// They are overwritten from incoming data by ShowUI and RefreshUI.
        /// </summary>
        public  float startWaitTime = 0.0f;//开始之前需要等待的时间
        public  float endTimeOver = 0.0f;//教程结束需要等待的时间
        /// <summary>
        /// Non-null only while a delayed ShowUI is waiting for startWaitTime to run out.
        /// </summary>
        private TutorialUIData waitLoadData = null;
        /// <summary>
        /// While true, Update counts endTimeOver down and advances the tutorial when it reaches
        /// zero.
        /// </summary>
        private bool automaticallyShutDown = false;

        public int i = 0;
        // 全屏 点击
        public GameObject fullScreenClick;
        //上下左右遮罩对象
        public TutorialHighlightTipRectangle tutorialHighlightPanel;

        public List<TutorialFormation> formationList;

        [SerializeField]
        private GameObject replaceWarningGameObject;
        [SerializeField]
        private Text replaceWarningText;
        [SerializeField]
        private Button replaceButton;
        [SerializeField]
        private Button cancelButton;
        [SerializeField]
        private TutorialResponse tutorialResponse;

        /// <summary>
        /// Wires the callbacks and puts the canvas in the "UI" sorting layer at order 5000 with the
        /// UI camera. It requires a Canvas on this object and a Button on formationList[0], which
        /// is the CLICK part.
        /// </summary>
        void Awake()
        {
            TutorialUIModel.Init();

            formationList[0].basicGameObejct.GetComponent<Button>().onClick.AddListener(OnButtonClick);
            EventTriggerListener.Get(fullScreenClick.gameObject).onDown = OnfullScreenDown;
            replaceButton.onClick.AddListener(OnReplaceButtonClick);
            cancelButton.onClick.AddListener(OnCancelButtonClick);

            Canvas selefCanvas = GetComponent<Canvas>();
            selefCanvas.worldCamera = CameraGestureMgr.Instance.uiCamera;
            selefCanvas.sortingLayerName = "UI";
            selefCanvas.sortingOrder = 5000;
        }

        #region Unity模拟生命周期
        /// <summary>
        /// Each countdown fires once. The pending data is dropped after RefreshUI, and the shutdown
        /// flag is cleared before NextStep. For example, endTimeOver 1.5 at 60 frames per second
        /// advances after about 90 frames.
        /// </summary>
        void Update()
        {
            if (null != waitLoadData)
            {
                startWaitTime -= Time.deltaTime;
                if (startWaitTime <= 0)
                {
                    RefreshUI(waitLoadData);
                    waitLoadData = null;
                }
            }

            if (automaticallyShutDown == true)
            {
                endTimeOver -= Time.deltaTime;
                if (endTimeOver <= 0)
                {
                    // Cleared before calling NextStep, so a new countdown armed during that call
                    // is not cancelled by this frame.
                    automaticallyShutDown = false;
                    TutorialModel.NextStep(intervalId, tutorialId);
                }
            }
        }
        #endregion

        /// <summary>
        /// Converts two world points into positions in this canvas's RectTransform using the game
        /// camera. Only the first two entries of movingInterval are read, and it must have at least
        /// two.
        /// </summary>
        public void ChangeDragAnimation(List<Vector2> movingInterval, float time)
        {
            movePostion[0] = ComUtil.WorldToCanvasPosition(GetComponent<RectTransform>(), CameraGestureMgr.Instance.gameCamera, movingInterval[0]);
            movePostion[1] = ComUtil.WorldToCanvasPosition(GetComponent<RectTransform>(), CameraGestureMgr.Instance.gameCamera, movingInterval[1]);
            moveTime = time;
        }

        /// <summary>
        /// Moves only the live click and indicating roots. The new positions persist in data only
        /// when MergerTutorialUIData later reads them back.
        /// </summary>
        public void ChangeClickPostion(Vector3 clickPostion, Vector3 indicatingPostion)
        {
            formationList[CLICK].basicGameObejct.GetComponent<RectTransform>().anchoredPosition = ComUtil.WorldToCanvasPosition(GetComponent<RectTransform>(), CameraGestureMgr.Instance.gameCamera, clickPostion);
            formationList[INDICATING].basicGameObejct.GetComponent<RectTransform>().anchoredPosition = ComUtil.WorldToCanvasPosition(GetComponent<RectTransform>(), CameraGestureMgr.Instance.gameCamera, indicatingPostion);
        }


        #region UGUI回调
        private void OnButtonClick()
        {
            if (null != Event_GuideFeedback)
                Event_GuideFeedback(intervalId, tutorialId);
        }

        private void OnfullScreenDown(GameObject param)
        {
            if (null != Event_GuideFeedback)
                Event_GuideFeedback(intervalId, tutorialId);
        }

        /// <summary>
        /// Snapshots the whole current setup and hands it to the model, then closes the prompt that
        /// OpenTip opened.
        /// </summary>
        private void OnReplaceButtonClick()
        {
            TutorialUIData data = MergerTutorialUIData();
            TutorialUIModel.DataInput(data);
            replaceWarningGameObject.gameObject.SetActive(false);

        }

        private void OnCancelButtonClick()
        {
            replaceWarningGameObject.gameObject.SetActive(false);
        }
        #endregion


        #region  辅助接口
        /// <summary>
        /// An index past the end of formationList does nothing; null entries in the part's list are
        /// skipped.
        /// </summary>
        public void HideFormationList(int index)
        {
            if (formationList.Count > index)
                for (int i = 0; i < formationList[index].list.Count; i++)
                    if (formationList[index].list[i] != null)
                        formationList[index].list[i].gameObject.SetActive(false);
        }

        /// <summary>
        /// Shows exactly the entry at listIndex and hides the rest. Passing -1 or any index past
        /// the list hides all of them.
        /// </summary>
        public void ShowFormationList(int index, int listIndex)
        {
            if (formationList.Count > index)
            {
                for (int i = 0; i < formationList[index].list.Count; i++)
                {
                    if (formationList[index].list[i] != null)
                    {
                        if (i == listIndex)
                            formationList[index].list[i].gameObject.SetActive(true);
                        else
                            formationList[index].list[i].gameObject.SetActive(false);

                    }
                }
            }
           
        }
        #endregion

        #region 教程处理

      

		/// <summary>
		/// Copies the ids, type, UI type, start wait, drag path and move time, then converts each
		/// of the four parts. endTimeOver is not copied, so the record keeps its default of 0. A
		/// part converter returning null leaves that part null in the record.
		/// </summary>
		public TutorialUIData MergerTutorialUIData(){
			TutorialUIData data = new TutorialUIData();
			data.intervalId = (int)intervalId;
			data.tutorialId = tutorialId;
			data.tutorialType = (int)tutorialType;
			data.tutorialUiType=(int)tutorialUiType;
			data.startWaitTime = startWaitTime;
			List<string> movePostionList = new  List<string>();
			for (int i = 0; i < movePostion.Count; i++)
				movePostionList.Add(ConversionType.Vector2ToStr(movePostion[i]));
			data.movePostion = movePostionList;
			data.moveTime = moveTime;
			data.click = ConversionToTransFormMessage(formationList[CLICK]);
			data.indicating = ConversionToTransFormMessage(formationList[INDICATING]);
			data.move = ConversionToTransFormMessage(formationList[MOVE]);
			data.dialogue = ConversionToTransFormMessage(formationList[DIALOGUE]);;
			return data;
		}

		/// <summary>
		/// 获取当前Unity信息转换为便于存储
		/// </summary>
		/// <param name="data">Data.</param>
		public	TransFormMessage ConversionToTransFormMessage(TutorialFormation data){
			// When the part's root is inactive, the default message is returned unchanged: every
			// vector is "0,0", structureType and index are 0, and dataList is empty.
			TransFormMessage transFormMessage = new TransFormMessage();
			if (data.basicGameObejct.activeSelf) {	
				RectTransform rectT = data.basicGameObejct.transform.GetComponent<RectTransform> ();

				// Each pair is joined as "x,y" from the float values; an anchoredPosition of (120,
				// -40) becomes "120,-40".
				transFormMessage.anchoredPosition = rectT.anchoredPosition.x + "," + rectT.anchoredPosition.y;
				transFormMessage.sizeDelta = rectT.sizeDelta.x + "," + rectT.sizeDelta.y;
				transFormMessage.scale = rectT.localScale.x + "," + rectT.localScale.y;
				transFormMessage.min = rectT.anchorMin.x + "," + rectT.anchorMin.y;
				transFormMessage.max = rectT.anchorMax.x + "," + rectT.anchorMax.y;
				// Both halves hold the z angle; ResetRectTransform parses only the first.
				transFormMessage.rotation = rectT.localRotation.eulerAngles.z + "," + rectT.localRotation.eulerAngles.z;

				transFormMessage.structureType = (int)data.structureType;
				transFormMessage.index = data.listIndex;
				// For a list-based part, the selected child is scanned, including inactive
				// descendants, and each TutorialUIItemData records its mark, type, active state
				// and resourcePath. An out-of-range listIndex leaves dataList empty, while a null
				// selected child makes the whole conversion return null.
				if (data.structureType == StructureType.UsingOnUI) {
					if (data.list.Count > data.listIndex && data.listIndex >= 0) {
						GameObject prefab = data.list [data.listIndex];
						if (prefab == null) {
							return null;
						}
						TutorialUIItemData[] itemDatas = prefab.GetComponentsInChildren<TutorialUIItemData> (true);
						transFormMessage.dataList = new List<RefreshUIData> ();
						for (int i = 0; i < itemDatas.Length; i++) {
							RefreshUIData tempData = new RefreshUIData ();
							tempData.mark = (int)itemDatas [i].mark;
							tempData.type = (int)itemDatas [i].type;
							tempData.display = itemDatas [i].gameObject.activeSelf ? 1 : 0;
							tempData.resourcePath = itemDatas [i].resourcePath;
							transFormMessage.dataList.Add (tempData);
						}
					}
				} else if (data.structureType == StructureType.LoadPreset) {
					// Only the preset's name is stored, and it requires data.preset to be set.
					// LoadUIComponent later reloads the preset by this name.
					transFormMessage.presetName = data.preset.name;
				}
			}

			return transFormMessage;
		}

		//UGUI方式刷新UI信息
		public TutorialUIData RefreshUI(TutorialUIData data){
			// A positive value arms the auto-advance countdown. Zero or less disarms it,
			// cancelling any countdown left over from the previous step.
			if (data.endTimeOver > 0) {
                endTimeOver = data.endTimeOver;
                automaticallyShutDown = true;
            } else {
                automaticallyShutDown = false;
            }
			ClearResidue ();

			intervalId = (TutorialSection)data.intervalId;
			tutorialId = data.tutorialId;
			tutorialType = (TutorialType)data.tutorialType;
			tutorialUiType = (TutorialUIType)data.tutorialUiType;
			List<Vector2> dataMovePostionList = new List<Vector2> ();
			for (int i = 0; i < data.movePostion.Count; i++)
				dataMovePostionList.Add (ConversionType.StrToVector2 (data.movePostion [i]));	
			movePostion = dataMovePostionList;
			moveTime = data.moveTime;

			RefreshGuideUI(data);


			if (formationList [INDICATING].basicGameObejct.activeSelf) {
				DataConversionToFormationList (data.indicating, formationList [INDICATING]);
				LoadUIComponent (formationList [INDICATING].list, INDICATING, data.indicating);
			}
			if(formationList [MOVE].basicGameObejct.activeSelf){
				DataConversionToFormationList (data.move, formationList [MOVE]);
				LoadUIComponent (formationList [MOVE].list, MOVE, data.move);
			}
			if(formationList [DIALOGUE].basicGameObejct.activeSelf){
				DataConversionToFormationList (data.dialogue, formationList [DIALOGUE]);
				LoadUIComponent (formationList [DIALOGUE].list, DIALOGUE, data.dialogue);
			}

			return null;
		}

		/// <summary>
		/// Copies only the structure type and list index; positions and sizes are applied
		/// separately by ResetRectTransform.
		/// </summary>
		public void DataConversionToFormationList(TransFormMessage data, TutorialFormation tagert){

			tagert.structureType = (StructureType)data.structureType;
			tagert.listIndex = data.index;
		}

		/// <summary>
		/// For a list-based part, index -1 leaves the list as it is and an index past the list
		/// returns early. Otherwise the stored refresh entries are applied when present, and the
		/// chosen child is the only one shown. Any other structure type replaces the part's preset
		/// with one loaded by intervalId, tutorialId and presetName.
		/// </summary>
		public void LoadUIComponent(List<GameObject> list, int presetPostion, TransFormMessage data){
			if (data.structureType == (int)StructureType.UsingOnUI) {
				if (data.index != -1) {
					if (data.index >= list.Count) 
					{
						return; }
					if (data.dataList.Count > 0)
						LoadPresetData (list [data.index], data);
					ShowFormationList (presetPostion, data.index);		
				}
			}else{
				if (formationList.Count >= presetPostion) {
					if (formationList [presetPostion].preset != null)
						GameObject.Destroy (formationList [presetPostion].preset);
					formationList [presetPostion].preset = TutorialUIModel.LoadPreset (intervalId, tutorialId, data.presetName);
					// SetParent keeps the world position, so local scale and position are reset
					// afterwards to fit the preset inside the part's root.
					formationList [presetPostion].preset.transform.SetParent (formationList [presetPostion].basicGameObejct.transform);
					formationList [presetPostion].preset.transform.localScale = Vector3.one;
					formationList [presetPostion].preset.transform.localPosition = Vector2.zero;
				}
			}
		}

		/// <summary>
		/// Matches each TutorialUIItemData under the target, including inactive ones, with entries
		/// of the same mark; when several entries share a mark, the last applied wins. An entry
		/// with display 0 hides the item. Type 0 loads a sprite by interval, tutorial and mark into
		/// a PolyImage and/or Image at native size, and a null sprite leaves the current one. Other
		/// types set text.
		/// </summary>
		public void LoadPresetData(GameObject tagert, TransFormMessage data)
		{
			TutorialUIItemData[] all_chile_list = tagert.GetComponentsInChildren<TutorialUIItemData> (true);
			for (int i = 0; i < all_chile_list.Length; i++) {
				for (int j = 0; j < data.dataList.Count; j++) {
					if (data.dataList [j].mark == (int)all_chile_list [i].mark) {
						all_chile_list [i].display = data.dataList [j].display == 1 ? true : false;//转换数据为False/True类型
						if (all_chile_list [i].display){
							all_chile_list [i].gameObject.SetActive (true);//displaythen show
							if (data.dataList [j].type == 0) {
                                if (all_chile_list[i].GetComponent<PolyImage>() != null)
                                {
                                    Sprite tempSprite = TutorialUIModel.LoadImageSprite(intervalId, tutorialId, data.dataList[j].mark);
                                    if (tempSprite != null)
                                    {
                                        all_chile_list[i].GetComponent<PolyImage>().sprite = tempSprite;
                                        all_chile_list[i].GetComponent<PolyImage>().SetNativeSize();
                                    }
                                }
								
                                if (all_chile_list[i].GetComponent<Image>() != null)
                                {
                                    Sprite tempSprite = TutorialUIModel.LoadImageSprite(intervalId, tutorialId, data.dataList[j].mark);
                                    if (tempSprite != null)
                                    {
                                        all_chile_list[i].GetComponent<Image>().sprite = tempSprite;
                                        all_chile_list[i].GetComponent<Image>().SetNativeSize();
                                    
                                    }
                                }
							}
							else if (data.dataList [j].resourcePath != string.Empty)
								all_chile_list [i].GetComponent<TextMeshProUGUI> ().text = TutorialUIModel.LoadTextString (data.dataList [j].resourcePath);
							else if (data.dataList [j].mark == (int)TextEditorId.DESCRIBE) {
								// The DESCRIBE text is not written to the item. It is kept in
								// showDialogue and the response animation is started.
								showDialogue = TutorialUIModel.LoadTextString ( intervalId ,  tutorialId , data.dataList [j].mark);
								tutorialResponse .StartPlayAnimation();
							} else {
								string showText = TutorialUIModel.LoadTextString ( intervalId , tutorialId , data.dataList [j].mark);
								all_chile_list [i].GetComponent<TextMeshProUGUI> ().text = showText;

								// The single characters at positions 1 and 3 are parsed as
								// integers, so "(2/5)" gives ShowSchedule(2, 5). The text must be
								// at least four characters with digits there, and a child named
								// CircleArry with TuorialCircleArry must exist. Empty text shows
								// (0, 0).
								if(data.dataList[j].mark == (int)TextEditorId.GIFT_GET){
									if(showText.Length>0){
										//百分比形式
										all_chile_list [i].transform.Find ("CircleArry").GetComponent<TuorialCircleArry> ().ShowSchedule (int.Parse (showText.Substring (1, 1)), int.Parse (showText.Substring (3, 1)));
									}else{
										all_chile_list [i].transform.Find ("CircleArry").GetComponent<TuorialCircleArry> ().ShowSchedule (0, 0);
									}
								}
							}
						} else
							all_chile_list [i].gameObject.SetActive (false);

					}
				}
			}
		}

		/// <summary>
		/// 清除残留的GameObject 复用TutorialPreset和PresetList可能造成残留
		/// </summary>
		private void ClearResidue()
		{
			// Destroy takes effect after the current frame. The fields keep their references,
			// which Unity's overloaded null check reports as null once the object is destroyed.
			for (int i = 0; i < formationList.Count; i++) {
				if (formationList [i].preset != null) {
					Destroy (formationList [i].preset);
				}
			}
		}

		/// <summary>
		/// Shows the replace prompt naming the current interval and index; nothing happens if no
		/// prompt object is assigned.
		/// </summary>
		public void OpenTip(){
			if (replaceWarningGameObject != null) {
				replaceWarningGameObject.gameObject.SetActive (true);
				replaceWarningText.text = string.Format ("配置表中已经存在 区间{0} 索引{1}的配置信息，是否替换？",intervalId,tutorialId);
			}

		}
		#endregion

		#region 公开方法
		/// <summary>
		/// Any pending delayed data is discarded first. Exactly zero refreshes at once; any other
		/// value, negative included, goes through Update. A negative wait refreshes on the next
		/// frame. During the wait, the full-screen blocker is on, so presses still raise
		/// Event_GuideFeedback.
		/// </summary>
		public void ShowUI(TutorialUIData data)
		{
			gameObject.SetActive(true);
			HideAllUI();
            waitLoadData = null;
            if (data.startWaitTime == 0)
            {
                RefreshUI(data);
            }
            else
            {
                startWaitTime = data.startWaitTime;
                waitLoadData = data;
                fullScreenClick.gameObject.SetActive(true);
            }
		}

		/// <summary>
		/// Deactivating stops Update, so a running start or end countdown freezes until the object
		/// is shown again.
		/// </summary>
		public void CloseUI(TutorialSection intervalGuidId, int id)
		{
			gameObject.SetActive(false);
		}
        #endregion
		/// <summary>
		/// 将所有UI元件 FormationList Hide
		/// </summary>
		public void HideAllUI()
		{
			for (int i = 0; i < formationList.Count; i++) {
				formationList [i].basicGameObejct.SetActive (false);
			}
			// The full-screen blocker is left as it was; ShowUI and RefreshGuideUI set it.
			tutorialHighlightPanel.gameObject.SetActive (false);
		}

		/// <summary>
		/// Repeats RefreshGuideUI's part switching and mask setup from raw type values. It does not
		/// apply stored transforms or the collider boundary, so the two must be kept in step when a
		/// type changes.
		/// </summary>
		public void RefreshInspector(int type,int uiType){
			formationList[CLICK].basicGameObejct.GetComponent<TutorialRangeLimitInteractionColliderSync> ().ShowALL ();
			for (int i = 0; i < formationList.Count; i++) {
				formationList [i].basicGameObejct.SetActive (false);
			}
			// Click and Click_Penetrate show click and indicating, Move shows move and click, and
			// Dialogue shows only the dialogue part. Dialogue_Click shows all but move, and
			// LimitRaycastPenetrate shows only click. Any other value leaves every part hidden.
			switch((TutorialType)type){
			case TutorialType.Click:
				formationList[CLICK].basicGameObejct.SetActive(true);
				formationList[INDICATING].basicGameObejct.SetActive(true);
				break;
			case TutorialType.Click_Penetrate:
				formationList[CLICK].basicGameObejct.SetActive(true);
				formationList[INDICATING].basicGameObejct.SetActive(true);
				break;
			case TutorialType.Move:
				formationList[MOVE].basicGameObejct.SetActive(true);
				formationList[CLICK].basicGameObejct.SetActive(true);
				break;	
			case TutorialType.Dialogue:
				formationList[DIALOGUE].basicGameObejct.SetActive(true);
				break;
			case TutorialType.Dialogue_Click:
				formationList[DIALOGUE].basicGameObejct.SetActive(true);
				formationList[CLICK].basicGameObejct.SetActive(true);
				formationList[INDICATING].basicGameObejct.SetActive(true);
				break;
			case TutorialType.LimitRaycastPenetrate:
				formationList[CLICK].basicGameObejct.SetActive(true);
				break;
			}
			// For Unlock, the mask is refreshed against the click image but the panel ends hidden.
			// The click part is made inert: its penetrate collider and raycast target are off and
			// its own mask is hidden.
			if((TutorialUIType)uiType==TutorialUIType.Unlock){
				fullScreenClick.gameObject.SetActive (false);
				tutorialHighlightPanel.gameObject.SetActive (false);
				GameObject click = formationList [CLICK].basicGameObejct;
				tutorialHighlightPanel.RefreshMask (click.GetComponent<Image> (), new Color (1, 1, 1,0.39215687f));
				tutorialHighlightPanel.gameObject.SetActive (false);

				click.GetComponent<TutorialRangeLimitInteractionColliderSync> ().colliderPenetrate.enabled = false;
				click.GetComponent<Image> ().raycastTarget = false;
				click.GetComponent<TutorialRangeLimitInteractionColliderSync> ().HideMask ();

			}else{
				// Outside Unlock, the blocker and highlight start enabled and each type adjusts
				// them. Dialogue alone keeps the blocker, so a press anywhere raises feedback, and
				// it hides the highlight. LimitRaycastPenetrate uses a fully transparent mask and
				// turns the penetrate collider on.
				fullScreenClick.gameObject.SetActive (true);
				tutorialHighlightPanel.gameObject.SetActive (true);
				fullScreenClick.GetComponent<Image> ().raycastTarget = true;
				switch((TutorialType)type){
				case TutorialType.Click:
					fullScreenClick.gameObject.SetActive (false);
					GameObject clickL = formationList [CLICK].basicGameObejct;
					tutorialHighlightPanel.RefreshMask (clickL.GetComponent<Image> (), new Color (1, 1, 1, 0.39215687f));
					clickL.GetComponent<TutorialRangeLimitInteractionColliderSync> ().colliderPenetrate.enabled = false;
					break;
				case TutorialType.Dialogue_Click:
					fullScreenClick.gameObject.SetActive (false);
					GameObject clickLDC = formationList [CLICK].basicGameObejct;
					tutorialHighlightPanel.RefreshMask (clickLDC.GetComponent<Image> (), new Color (1, 1, 1, 0.39215687f));
					clickLDC.GetComponent<TutorialRangeLimitInteractionColliderSync> ().colliderPenetrate.enabled = false;
					clickLDC.GetComponent<TutorialRangeLimitInteractionColliderSync> ().SetMakeAlpa ();
					break;
				case TutorialType.Click_Penetrate:
					fullScreenClick.gameObject.SetActive (false);
					GameObject clickLP = formationList [CLICK].basicGameObejct;
					tutorialHighlightPanel.RefreshMask (clickLP.GetComponent<Image> (), new Color (1, 1, 1, 0.39215687f));
					clickLP.GetComponent<TutorialRangeLimitInteractionColliderSync> ().colliderPenetrate.enabled = false;
					clickLP.GetComponent<Image> ().raycastTarget = false;

					break;
				case TutorialType.Move:
					fullScreenClick.gameObject.SetActive (false);
					GameObject clickM = formationList [CLICK].basicGameObejct;
					tutorialHighlightPanel.RefreshMask (clickM.GetComponent<Image> (), new Color (1, 1, 1, 0.39215687f));
					clickM.GetComponent<TutorialRangeLimitInteractionColliderSync> ().HideALL ();

					break;
				case TutorialType.Dialogue:
					tutorialHighlightPanel.gameObject.SetActive (false);
					break;
				case TutorialType.LimitRaycastPenetrate:
					fullScreenClick.gameObject.SetActive (false);
					GameObject clickLimitRaycastPenetrate = formationList [CLICK].basicGameObejct;
					tutorialHighlightPanel.RefreshMask (clickLimitRaycastPenetrate.GetComponent<Image> (), new Color (1, 1, 1, 0));
					clickLimitRaycastPenetrate.GetComponent<TutorialRangeLimitInteractionColliderSync> ().colliderPenetrate.enabled = true;
					break;
				}
			}
		}
		/// <summary>
		/// ShowALL runs first so that changes a previous step made to the click part, such as
		/// HideALL or SetMakeAlpa, are undone before this type's setup. Every part is then hidden,
		/// and only those this type uses are activated and given their stored transforms.
		/// </summary>
		public void RefreshGuideUI(TutorialUIData data){
			formationList[CLICK].basicGameObejct.GetComponent<TutorialRangeLimitInteractionColliderSync> ().ShowALL ();
			for (int i = 0; i < formationList.Count; i++) {
				formationList [i].basicGameObejct.SetActive (false);
			}
			switch((TutorialType)data.tutorialType){
			case TutorialType.Click:
				formationList[CLICK].basicGameObejct.SetActive(true);
				formationList[INDICATING].basicGameObejct.SetActive(true);
				ResetRectTransform(formationList[CLICK], data.click);
				ResetRectTransform(formationList[INDICATING], data.indicating);
				break;
			case TutorialType.Click_Penetrate:
				formationList[CLICK].basicGameObejct.SetActive(true);
				formationList[INDICATING].basicGameObejct.SetActive(true);
				ResetRectTransform(formationList[CLICK], data.click);
				ResetRectTransform(formationList[INDICATING], data.indicating);
				break;
			case TutorialType.Move:
				formationList[MOVE].basicGameObejct.SetActive(true);
				formationList[CLICK].basicGameObejct.SetActive(true);
				ResetRectTransform(formationList[MOVE], data.move);
				ResetRectTransform(formationList[CLICK], data.click);
				break;	
			case TutorialType.Dialogue:
				formationList[DIALOGUE].basicGameObejct.SetActive(true);
				ResetRectTransform(formationList[DIALOGUE], data.dialogue);
				break;
			case TutorialType.Dialogue_Click:
				formationList[DIALOGUE].basicGameObejct.SetActive(true);
				formationList[CLICK].basicGameObejct.SetActive(true);
				formationList[INDICATING].basicGameObejct.SetActive(true);
				ResetRectTransform(formationList[CLICK], data.click);
				ResetRectTransform(formationList[INDICATING], data.indicating);
				ResetRectTransform(formationList[DIALOGUE], data.dialogue);
				break;
			case TutorialType.LimitRaycastPenetrate:
				formationList[CLICK].basicGameObejct.SetActive(true);
				ResetRectTransform(formationList[CLICK], data.click);
				break;
			}
			// The click part's stored size sets its collider boundary for every type, even when
			// the click part stays hidden.
			Vector2 padding = ConversionType.StrToVector2(data.click.sizeDelta);
			formationList[CLICK].basicGameObejct.GetComponent<TutorialRangeLimitInteractionColliderSync>().SetBoxColliderBoundary(padding.x, padding.y);
			if((TutorialUIType)data.tutorialUiType==TutorialUIType.Unlock){
				fullScreenClick.gameObject.SetActive (false);
				tutorialHighlightPanel.gameObject.SetActive (false);
				GameObject click = formationList [CLICK].basicGameObejct;
				tutorialHighlightPanel.RefreshMask (click.GetComponent<Image> (), new Color (1, 1, 1,0.39215687f));
				tutorialHighlightPanel.gameObject.SetActive (false);

				click.GetComponent<TutorialRangeLimitInteractionColliderSync> ().colliderPenetrate.enabled = false;
				click.GetComponent<Image> ().raycastTarget = false;
				click.GetComponent<TutorialRangeLimitInteractionColliderSync> ().HideMask ();

			}else{
				fullScreenClick.gameObject.SetActive (true);
				tutorialHighlightPanel.gameObject.SetActive (true);
				fullScreenClick.GetComponent<Image> ().raycastTarget = true;
				switch((TutorialType)data.tutorialType){
				case TutorialType.Click:
					fullScreenClick.gameObject.SetActive (false);
					GameObject clickL = formationList [CLICK].basicGameObejct;
					tutorialHighlightPanel.RefreshMask (clickL.GetComponent<Image> (), new Color (1, 1, 1, 0.39215687f));
					clickL.GetComponent<TutorialRangeLimitInteractionColliderSync> ().colliderPenetrate.enabled = false;
					
					break;
				case TutorialType.Dialogue_Click:
					fullScreenClick.gameObject.SetActive (false);
					 GameObject clickLDC = formationList [CLICK].basicGameObejct;
					tutorialHighlightPanel.RefreshMask (clickLDC.GetComponent<Image> (), new Color (1, 1, 1, 0.39215687f));
					clickLDC.GetComponent<TutorialRangeLimitInteractionColliderSync> ().colliderPenetrate.enabled = false;
					clickLDC.GetComponent<TutorialRangeLimitInteractionColliderSync> ().SetMakeAlpa ();

					break;
				case TutorialType.Click_Penetrate:
					fullScreenClick.gameObject.SetActive (false);
					GameObject clickLP = formationList [CLICK].basicGameObejct;
					tutorialHighlightPanel.RefreshMask (clickLP.GetComponent<Image> (), new Color (1, 1, 1, 0.39215687f));
					clickLP.GetComponent<TutorialRangeLimitInteractionColliderSync> ().colliderPenetrate.enabled = false;
					clickLP.GetComponent<Image> ().raycastTarget = false;
					
					break;
				case TutorialType.Move:
					fullScreenClick.gameObject.SetActive (false);
					GameObject clickM = formationList [CLICK].basicGameObejct;
					tutorialHighlightPanel.RefreshMask (clickM.GetComponent<Image> (), new Color (1, 1, 1, 0.39215687f));
					clickM.GetComponent<TutorialRangeLimitInteractionColliderSync> ().HideALL ();

					break;
				case TutorialType.Dialogue:
					tutorialHighlightPanel.gameObject.SetActive (false);
					break;
				case TutorialType.LimitRaycastPenetrate:
					fullScreenClick.gameObject.SetActive (false);
					GameObject clickLimitRaycastPenetrate = formationList [CLICK].basicGameObejct;
					tutorialHighlightPanel.RefreshMask (clickLimitRaycastPenetrate.GetComponent<Image> (), new Color (1, 1, 1, 0));
					clickLimitRaycastPenetrate.GetComponent<TutorialRangeLimitInteractionColliderSync> ().colliderPenetrate.enabled = true;
					break;
				}
			}
		}

		/// <summary>
		/// Applies the stored vectors. localScale is assigned from a Vector2, so its z becomes 0.
		/// Only the first value of rotation is parsed, as the z angle, and a malformed string makes
		/// float.Parse throw.
		/// </summary>
		private void ResetRectTransform(TutorialFormation formation,TransFormMessage data){
			RectTransform rectT = (formation.basicGameObejct.GetComponent<RectTransform> ());
			rectT.anchoredPosition = ConversionType.StrToVector2 (data.anchoredPosition);
			rectT.sizeDelta = ConversionType.StrToVector2 (data.sizeDelta);
			rectT.anchorMin = ConversionType.StrToVector2 (data.min);
			rectT.anchorMax = ConversionType.StrToVector2 (data.max);
			rectT.localScale = ConversionType.StrToVector2 (data.scale);

			string[] rotation = data.rotation.Split (',');
			rectT.localRotation = Quaternion.Euler (new Vector3 (rectT.localRotation.x, rectT.localRotation.y, float.Parse(rotation[0])));

		}
        IEnumerator PlayDialogueTextAnimation(string content)
        {
            yield return new WaitForSeconds(0.1f);
        }
    }
}
