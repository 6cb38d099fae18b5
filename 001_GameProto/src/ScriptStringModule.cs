/*
 * Holds templates for generating C# source text: a documented public field line, a serializable
 * class body with #ScriptName# and #Content# placeholders, and an event-registration line.
 */
using UnityEngine;

public static class ScriptStringModule
{
    /// <summary>
    /// 注释格式，类型，字段名
    /// </summary>
    public static string fieldFormat = "    " + "/// <summary>{0}</summary>" + "\r\n"
    + "    public {1} {2};\r\n";
    /// <summary>
    /// 内容
    /// </summary>
    public static string classModule = "using UnityEngine;" + "\r\n"
    + "using System.Collections.Generic; " + "\r\n"
    + "[System.Serializable]" + "\r\n"
    + "public class #ScriptName#" + "\r\n" + "{\r\n"
    + "#Content#" + "\r\n}\r\n";

    public static string eventFormat = "        TableDataMgr.Event_Load#Content# += ResMgr.Load<#Content#>;";

}
