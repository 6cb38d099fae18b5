using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using Google.Protobuf.Collections;
using TMPro;

/// <summary>
/// 设置界面栏数据结构
/// </summary>
public class SettingLeftItemData
{
    /// <summary>
    /// 文本描述
    /// </summary>
    public int titleContext;
    /// <summary>
    /// 开关开启文字描述
    /// </summary>
    public int onNameContex;
    /// <summary>
    /// 开关关闭文字描述
    /// </summary>
    public int offNameContex;
    /// <summary>
    /// ?号按钮下文字描述
    /// </summary>
    public int helpContext;
    /// <summary>
    /// 是否开启
    /// </summary>
    public bool isOn = true;
    /// <summary>
    /// 是否有?号按钮
    /// </summary>
    public bool isHelp = true;
}
