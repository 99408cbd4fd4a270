/*
 * Switches the UI language, relabels Windows Forms controls from their resources, and maps message
 * keys to English or Chinese text. SetDefaultLanguage sets the calling thread's UI culture and
 * saves the choice to user settings. LoadLanguage then walks the form's controls and menu items
 * and applies the resource entries stored under each Name. ApplyResources reads the current UI
 * culture, so a new language shows only when LoadLanguage runs after SetDefaultLanguage on the
 * same thread. GetString stands apart: it takes the language as an argument and does not read
 * DefaultLanguage.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Globalization;
using ManagedServices;
using System.Windows.Forms;

/// <summary>
/// 多语言支持类
/// </summary>
public class MultiLanguage
{
    //默认的程序语言（上次保存的设置，初始为 zh-CN）
    public static string DefaultLanguage = xMaxGui.Properties.Settings.Default.DefaultLanguage;

    /// <summary>
    /// 设置当前语言
    /// </summary>
    /// <param name="lang"></param>
    public static void SetDefaultLanguage(string lang)
    {
        // Only the calling thread's UI culture changes. An unknown culture name makes the
        // CultureInfo constructor throw CultureNotFoundException before the static field or the
        // settings are touched.
        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
        MultiLanguage.DefaultLanguage = lang;
        
        // The value is stored and saved so that DefaultLanguage reads this language back from
        // settings the next time the class is first used.
        xMaxGui.Properties.Settings.Default.DefaultLanguage = lang;
        xMaxGui.Properties.Settings.Default.Save();
    }
    /// <summary>
    /// 装载界面语言
    /// </summary>
    /// <param name="form">窗体类型</param>
    /// <param name="formType">窗体类型</param>
    public static void LoadLanguage(Form form, Type formType)
    {
        if (form != null)
        {
            // The resource manager reads the resources built for formType, so formType should be
            // the form's own class; "$this" is the key prefix that designer resources use for the
            // form itself.
            ComponentResourceManager resources = new ComponentResourceManager(formType);
            resources.ApplyResources(form, "$this");
            // From here only the form's descendants are visited; the form's own properties were
            // set by the $this entries just above.
            Loading(form, resources);
        }
    }
    /// <summary>
    /// 循环变更界面控件文字
    /// </summary>
    /// <param name="control"></param>
    /// <param name="resources"></param>
    private static void Loading(Control control, ComponentResourceManager resources)
    {
        // A MenuStrip's items are ToolStripItems, not Controls, so the Controls loop below never
        // reaches them and they need this separate walk.
        if (control is MenuStrip)
        {
            resources.ApplyResources(control, control.Name);
            MenuStrip menuStrip = (MenuStrip)control;
            if (menuStrip.Items.Count > 0)
            {
                // A separator or other item type in the strip is not a ToolStripMenuItem, so it is
                // passed on as null and skipped.
                foreach (ToolStripItem item in menuStrip.Items)
                {
                    Loading(item as ToolStripMenuItem, resources);
                }

            }
        }

        // Each child gets the entries under its Name before its own children are visited, so the
        // whole tree is covered depth first. A child with no entries under its Name keeps its
        // current values.
        foreach (Control c in control.Controls) 
        {
            resources.ApplyResources(c, c.Name);
            Loading(c, resources);
        }
    }
    /// <summary>
    /// 循环更换菜单文字
    /// </summary>
    /// <param name="item"></param>
    /// <param name="resources"></param>
    private static void Loading(ToolStripMenuItem item, ComponentResourceManager resources)
    {
        if (item != null)
        {
            resources.ApplyResources(item, item.Name);
            // Submenus go through this same method, so nested drop-downs are relabelled to any
            // depth.
            if (item.DropDownItems.Count > 0)
            {
                // As at the top level, a separator in a drop-down is skipped.
                foreach (ToolStripItem item2 in item.DropDownItems)
                {
                    Loading(item2 as ToolStripMenuItem, resources);
                }
            }
        }
    }

    /// <summary>
    /// 获取Message
    /// </summary>
    /// <param name="key"></param>
    /// <returns>提示类型</returns>
    public static string GetString(string key,string Language)
    {
        System.GC.Collect();
        // An unknown key falls through the switch and returns this empty string. Keys are
        // case-sensitive, so a key that differs only in case also gets the empty string.
        string rtnStr = "";
        // Each case compares Language with "en-US" exactly, and any other value, including
        // "en-us", "zh-CN" or null, selects the Chinese text. For example, GetString("width",
        // "en-US") returns "width", and GetString("width", "zh-CN") returns "宽".
        switch (key)
        {
            // Several messages carry embedded \r\n breaks and trailing spaces, and these are
            // returned as part of the text.
            case "maxPixMsg":
                if (Language == "en-US")
                    rtnStr = "Maximum 3dsMax W/H\r\n is 32768.\r\n                                     ";
                else
                    rtnStr = "3dsMax 支持的最大\r\n分辨率为 32768。\r\n                                ";
                break;
            // The examples in this message show the three forms that ProcessMaxData.caculateFrames
            // parses: single numbers, ranges, and ranges with a :step.
            case "frameMessageBox":
                if (Language == "en-US")
                    rtnStr = "Please input correct frames,\r\n eg:1,2,3 or 1-10:2 or 1,2,3-100\r\n                       ";
                else
                    rtnStr = "请正确输入渲染帧数,\r\n例:1,2,3 or 1-10:2 or 1,2,3-100。\r\n                               ";
                break;
            case "height":
                if (Language == "en-US")
                    rtnStr = "height";
                else
                    rtnStr = "高";
                break;
            case "width":
                if (Language == "en-US")
                    rtnStr = "width";
                else
                    rtnStr = "宽";
                break;
            case "selected":
                if (Language == "en-US")
                    rtnStr = "selected";
                else
                    rtnStr = "选择";
                break;
            case "frames":
                if (Language == "en-US")
                    rtnStr = "frames";
                else
                    rtnStr = "序列帧";
                break;
            case "priorityFrames":
                if (Language == "en-US")
                    rtnStr = "priorityFrames";
                else
                    rtnStr = "优先帧";
                break;
            case "subFrame":
                if (Language == "en-US")
                    rtnStr = "subFrame";
                else
                    rtnStr = "子任务帧数";
                break;
            case "cameras":
                if (Language == "en-US")
                    rtnStr = "cameras";
                else
                    rtnStr = "相机";
                break;
            case "ratio":
                if (Language == "en-US")
                    rtnStr = "ratio";
                else
                    rtnStr = "比率";
                break;
            // The key is spelled analyzerWarring, and callers must pass that exact spelling to get
            // this text.
            case "analyzerWarring":
                if (Language == "en-US")
                    rtnStr = "Analyzer Warring:";
                else
                    rtnStr = "解析警告:";
                break;
            case "analyzerError":
                if (Language == "en-US")
                    rtnStr = "Analyzer Error:";
                else
                    rtnStr = "解析错误:";
                break;
            case "noSelected":
                if (Language == "en-US")
                    rtnStr = "no selected any cameras.\r\n               ";
                else
                    rtnStr = "未选择任何相机\r\n。                    ";
                break;
            case "submitok":
                if (Language == "en-US")
                    rtnStr = "Submit to client ok.\r\n                       ";
                else
                    rtnStr = "提交到客户端成功。\r\n                   ";
                break;
            case "noGiPath":
                if (Language == "en-US")
                    rtnStr = "wrong irradmap\r\n path.\r\n            ";
                else
                    rtnStr = "光子路径\r\n不正确。\r\n                ";
                break;
            case "inputExt":
                if (Language == "en-US")
                    rtnStr = "please input outputName.\r\n               ";
                else
                    rtnStr = "请输入输出文\r\n件名。\r\n                ";
                break;
            case "resaveErr":
                if (Language == "en-US")
                    rtnStr = "reSave Max File Failed.\r\n              ";
                else
                    rtnStr = "另存max文件失败。\r\n                    ";
                break;
            case "clientISRunning":
                if (Language == "en-US")
                    rtnStr = "talvozo Client is running,but connect to client failed.\r\n               ";
                else
                    rtnStr = "talvozo 客户端已经启动，\r\n但是无法与客户端通讯，\r\n请确认是否登入。\r\n               ";
                break;
            case "loggingAndRetry":
                if (Language == "en-US")
                    rtnStr = "pls logging \r\n client and retry.\r\n            ";
                else
                    rtnStr = "请登入客户端\r\n后重试。\r\n                  ";
                break;
            case "noMachines":
                if (Language == "en-US")
                    rtnStr = "can not find any machines.\r\n            ";
                else
                    rtnStr = "未获取到任何机型。\r\n                  ";
                break;
            case "unknowErr":
                if (Language == "en-US")
                    rtnStr = "match plugins return unkonw error.\r\n             ";
                else
                    rtnStr = "匹配插件未知异常。\r\n                  ";
                break;
            case "pluginNotSupport":
                if (Language == "en-US")
                    rtnStr = "some plugins are not support .\r\n             ";
                else
                    rtnStr = "部分插件不支持请联系客服。\r\n                  ";
                break;
            case "softwareNotSupport":
                if (Language == "en-US")
                    rtnStr = "software are not support .\r\n             ";
                else
                    rtnStr = "软件不支持请联系客服。\r\n                  ";
                break;
            case "openfile":
                if (Language == "en-US")
                    rtnStr = "pls open scene and retry .\r\n             ";
                else
                    rtnStr = "请打开文件后提交。\r\n                  ";
                break;
        }
        // The result is never null, because rtnStr starts empty and each case assigns a literal.
        return rtnStr;
    }
}
