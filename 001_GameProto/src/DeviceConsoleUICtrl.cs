/*
 * An in-game debug console panel that slides consoleMask between a hidden and a shown anchored
 * position. While it is closed, a two-finger downward swipe opens it, and it is checked every
 * frame. Two long presses also open it, and the close button hides it again. It lists captured
 * logs from DeviceConsoleModel, shows the selected log's message and stack, writes all logs to a
 * text file, and runs commands picked from a dropdown. The number of parameter fields and their
 * placeholders follow the selected command. Start subscribes to the model's log event and the
 * long-press event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Universal.MireTor;


public class DeviceConsoleUICtrl : MonoBehaviour
{
    public RectTransform consoleMask;

    /// <summary>
    /// The hidden position is 800 units above the shown one, so the panel slides down into view.
    /// </summary>
    public readonly Vector3 ConsoleMask_HidePos = new Vector3(0, 800, 0);
    public readonly Vector3 ConsoleMask_ShowPos = new Vector3(0, 0,0);
    public Dropdown commandSelectDropDown;
    public Button runCommandButton;
    public Button clearLogButton;
    public Button saveButton;
    public Button closeButton;
    /// <summary>
    /// Only fields that RefreshParamInputStatus has activated are read when a command runs.
    /// </summary>
    public InputField[] paramInputArray;
    public List<string> paramList = new List<string>();
    public Text logAndStackInfo;

    public Button logAndStackButton;

    public DeviceConsoleDynamicScrollList dynamicRenderer;

    DeviceConsoleLogItem currentSelectItem;
    LogCacheData currentLogCacheData;

    /// <summary>
    /// Holds the running slide tween; TweenMoveToPos sets it back to null when it finishes.
    /// </summary>
    Coroutine m_Coroutine = null;

    //多次长按,打开资源控制台界面
    private int longPressCount = 0;

    Vector2 touch1startPos;
    Vector2 touch2startPos;

    /// <summary>
    /// Each flag is set when that finger's touch ends below where it began. Both flags are cleared
    /// together once both are set.
    /// </summary>
    bool touch1IsDown = false;
    bool touch2IsDown = false;

    /// <summary>
    /// True while the panel is hidden. Swipe detection and long-press counting only happen in this
    /// state.
    /// </summary>
    bool isClose = true;

    private string stackPath=string.Empty;
    void Start()
    {
        DeviceConsoleModel.InitData();

        dynamicRenderer.InitRendererList(SelectLogItemInfo);
        dynamicRenderer.SetDataProvider(DeviceConsoleModel.logCacheList);

        DeviceConsoleModel.Event_LogCacheChange += EventLogCacheChange;


        commandSelectDropDown.onValueChanged.AddListener(OnCommandSelectDropDownValueChange);
        commandSelectDropDown.options = DeviceConsoleUitl.GetCommandDropDownList();
        // Sets the template to 120 units of height per command so all options fit. For example, 5
        // commands give a height of 600.
        commandSelectDropDown.template.sizeDelta=   new Vector2(0, DeviceConsoleUitl.GetCommandDropDownList().Count*120);

        runCommandButton.onClick.AddListener(OnRunCommandButtonClick);
        clearLogButton.onClick.AddListener(OnClearButtonClick);
        logAndStackButton.onClick.AddListener(OnLogAndStackButtonClick);
        saveButton.onClick.AddListener(OnSaveButtonClick);
        closeButton.onClick.AddListener(OnCloseButtonClick);

        FingerMgr.Instance.Event_LongPress += LongPress;
        // Sets up the parameter fields for the caption shown before any selection is made.
        RefreshParamInputStatus(commandSelectDropDown.captionText.text);
       
    }
    private void LongPress(FingerMgrOperation arg1, LongPressGesture arg2)
    {
        if (isClose)
        {
            longPressCount++;
            // The second long press while closed opens the panel. Every button click resets the
            // count, so presses are counted again from zero.
            if (longPressCount >= 2)
            {
                longPressCount = 0;
                isClose = false;
                m_Coroutine = StartCoroutine(TweenMoveToPos(ConsoleMask_HidePos, ConsoleMask_ShowPos, 0.3f));
            }
        }
    }

    void Update()
    {
        if (isClose)
        {
            TouchOpenLog();
        }
         
    }
    private void OnCloseButtonClick()
    {
        longPressCount = 0;
        isClose = true;
        // Slides the panel from the shown position to the hidden position over 0.3 seconds.
        m_Coroutine = StartCoroutine(TweenMoveToPos(ConsoleMask_ShowPos,ConsoleMask_HidePos, 0.3f));

    }

    private void OnSaveButtonClick()
    {
        longPressCount = 0;
        //写入log文件中  默认保存log文件
        string path = Application.persistentDataPath + "/" + "Debug_"+GetTimeString()+".txt";
		System.Text.StringBuilder message = new System.Text.StringBuilder();
		// Reads the model's index dictionary, so logs cleared from the on-screen list are still
		// written.
		foreach (var item in  DeviceConsoleModel.indexLogCacheDict.Values)
		{
		    message.AppendLine("Log编号" +item.index);
            message.AppendLine(item.condition);
		    message.AppendLine(item.stackTrace);
		    message.AppendLine();
		}
		// UTF8Encoding(true) writes a byte-order mark at the start of the file.
		System.IO.File.WriteAllText(path, message.ToString(), new UTF8Encoding(true));
    }

    private void OnLogAndStackButtonClick()
    {
        longPressCount = 0;
    }

    private void OnClearButtonClick()
    {
        longPressCount = 0;
        if (dynamicRenderer.GetDataProvider() != null)
        {
            dynamicRenderer.GetDataProvider().Clear();

            dynamicRenderer.RefreshDataProvider();
        }
    }

    private void OnRunCommandButtonClick()
    {
        longPressCount = 0;
        paramList.Clear();
        for (int i = 0; i < paramInputArray.Length; i++)
        {
            // Active fields are the first N in order, so the values line up with the command's
            // parameter order.
            if (paramInputArray[i].gameObject.activeSelf)
            {
                paramList.Add(paramInputArray[i].text);
            }
        }
        // The caption text is the commandDict key, for example "AddItem+1".
        DeviceConsoleUitl.RunAndCheckCommand(commandSelectDropDown.captionText.text, paramList.ToArray());
    }


    void OnCommandSelectDropDownValueChange(int value)
    {
        RefreshParamInputStatus(commandSelectDropDown.captionText.text);
    }
    void EventLogCacheChange(LogCacheData obj)
    {
        if (dynamicRenderer.GetDataProvider() != null)
        {
            dynamicRenderer.GetDataProvider().Add(obj);
            dynamicRenderer.RefreshDataProvider();
        }
        else
        {
            print("先设置数据吧");
        }

    }


    void SelectLogItemInfo(DeviceConsoleDynamicItem item)
    {
        // Resets the previous row's selectIndex as well as its highlight, so a recycled row does
        // not re-highlight when it is rendered again.
        if (currentSelectItem != null)
        {
            currentSelectItem.IsSelect = false;
            currentSelectItem.selectIndex = -1;

        }
        currentSelectItem = item as DeviceConsoleLogItem;
        currentLogCacheData = currentSelectItem.GetData<LogCacheData>();
        currentSelectItem.IsSelect = true;

        // The detail text shows the message, a newline, then the stack.
        logAndStackInfo.text= currentLogCacheData.condition+"\n" +currentLogCacheData.stackTrace;
    }


    /// <summary>
    /// 分析堆栈信息
    /// </summary>
    /// <param name="info"></param>
    private void GetLinkInfo(string info)
    {
        string[] strArray = info.Split('\n');
        for (int i = 0; i < strArray.Length; i++)
        {

            // Uses only the first line containing "at", which can also match inside ordinary
            // words.
            if (strArray[i].Contains("at"))
            {

                stackPath = strArray[i].Split(new string[] { "(at " }, StringSplitOptions.None)[1];

                // Cuts at the first ':' or ')'. For example, "Foo() (at Assets/A.cs:12)" yields
                // "Assets/A.cs".
                string[] ss = stackPath.Split(':', ')');
                stackPath = ss[0];

                break;
            }
        }


    }



    #region 动态参数输入


    /// <summary>
    /// 刷新参数输入框
    /// </summary>
    private void RefreshParamInputStatus(string cmdName)
    {
        List<string> typeList = DeviceConsoleUitl.GetParamTypeDescriptionList(cmdName);

        for (int i = 0; i < paramInputArray.Length; i++)
        {
            // The first N fields are shown with type names as placeholders, and the rest are
            // hidden. A one-int command shows one field reading "int".
            if (typeList.Count > i)
            {
                paramInputArray[i].gameObject.SetActive(true);
                (paramInputArray[i].placeholder as Text).text = typeList[i];
            }
            else
            {
                paramInputArray[i].gameObject.SetActive(false);
            }
        }
    }


    #endregion


    string GetTimeString()
    {
        return DateTime.Now.Hour + "_" + DateTime.Now.Minute + "_" + DateTime.Now.Second;
    }
    /// <summary>
    /// 两个手指下滑打开控制台
    /// </summary>
    void TouchOpenLog()
    {
        // Needs at least two touches and only looks at touches 0 and 1.
        if (Input.touchCount > 1)
        {
            switch (Input.GetTouch(0).phase)
            {

                case TouchPhase.Began: touch1startPos = Input.GetTouch(0).position; break;
                case TouchPhase.Ended:
                    // Screen y grows upward, so a lower end point means the finger moved down.
                    if (touch1startPos.y > Input.GetTouch(0).position.y)
                    {
                        touch1IsDown = true;
                    }
                    break;
            }
            switch (Input.GetTouch(1).phase)
            {
                case TouchPhase.Began: touch2startPos = Input.GetTouch(1).position; break;

                case TouchPhase.Ended:
                    if (touch2startPos.y > Input.GetTouch(1).position.y)
                    {
                        touch2IsDown = true;
                    }
                    break;
            }


            if (touch1IsDown && touch2IsDown)
            {
                touch1IsDown = false;
                touch2IsDown = false;
                isClose = false;
                m_Coroutine = StartCoroutine(TweenMoveToPos(ConsoleMask_HidePos, ConsoleMask_ShowPos, 0.3f));

            }


        }
    }


    /// <summary>
    /// Lerps consoleMask.anchoredPosition from pos to v2Pos over delay seconds, stepping once at
    /// the end of each frame; the last step snaps exactly to the target. For example, with delay
    /// 0.3, after 0.15 seconds the hidden-to-shown slide is halfway, at y 400.
    /// </summary>
    protected IEnumerator TweenMoveToPos(Vector2 pos, Vector2 v2Pos, float delay)
    {
        var running = true;
        float passedTime = 0.0f;
        Vector2 vCur;

        while (running)
        {
            yield return new WaitForEndOfFrame();
            passedTime += Time.deltaTime;

            if (passedTime >= delay)
            {
                vCur = v2Pos;
                running = false;

                // Clears m_Coroutine; the loop also ends because running is now false.
                StopCoroutine(m_Coroutine);
                m_Coroutine = null;
            }
            else
            {
                vCur = Vector2.Lerp(pos, v2Pos, passedTime / delay);

            }

            consoleMask.anchoredPosition= vCur;
        }
    }

}
