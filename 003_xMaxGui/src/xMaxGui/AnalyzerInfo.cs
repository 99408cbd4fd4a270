/*
 * Keeps the scene analysis result and the plugin lists in static fields, so the analysis window
 * and the submit window read and change the same objects. DataFormMax, with its MsgItem and
 * MaxModel, mirrors the analysis JSON: status, messages, file list, and a model holding the scene
 * path, output name, custom settings and camera parts.
 */
using System.Collections.Generic;

namespace xMaxGui
{
    /// <summary>
    /// 解析窗口与提交窗口共用的解析结果与插件信息。
    /// </summary>
    public static class AnalyzerInfo
    {
        public static DataFormMax maxData;
        public static bool useFilePlugin;
        public static pluginsInFileRoot PluginInfiles = new pluginsInFileRoot();
        public static PluginsInFile pluginsInfile = new PluginsInFile();
    }

    /// <summary>
    /// 场景解析结果，即 jsonMap 的 sendData 写出的 JSON。
    /// </summary>
    public class DataFormMax
    {
        public int status { get; set; }
        /// <summary>
        /// Starts as an empty list, so a reply that omits msg or files still gives a list to
        /// iterate.
        /// </summary>
        public List<MsgItem> msg { get; set; } = new List<MsgItem>();
        public List<string> files { get; set; } = new List<string>();
        public MaxModel model { get; set; }
    }

    public class MsgItem
    {
        public int code { get; set; }
        public string en { get; set; }
        public string cn { get; set; }
    }

    public class MaxModel
    {
        public string scenePath { get; set; }
        public string ext { get; set; }
        public Custom custom { get; set; } = new Custom();
        public List<PartsItem> parts { get; set; } = new List<PartsItem>();
    }
}
