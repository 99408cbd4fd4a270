/*
 * Plugin data shapes. PluginsToTalvozo is the match request, carrying plugin names, client
 * versions and software ids. pluginsInFileRoot receives the plugin list read from the max file.
 * PluginsInFile with PluginsInFileItem holds the chosen plugins and versions to submit.
 */
using System.Collections.Generic;

namespace xMaxGui
{
    /// <summary>
    /// 发给服务器匹配的插件请求。
    /// </summary>
    public class PluginsToTalvozo
    {
        public List<PluginsItemToTalvozo> plugins { get; set; }
        public string software { get; set; }
        public int softwareId { get; set; }
        public int softwareType { get; set; }
    }

    public class PluginsItemToTalvozo
    {
        public string name { get; set; }
        public string clientVersion { get; set; }
    }

    /// <summary>
    /// max 文件里的插件 (getFilePluginsJson)。
    /// </summary>
    public class pluginsInFileRoot
    {
        /// <summary>
        /// These items carry clientVersion, while PluginsInFileItem uses version, so one plugin
        /// JSON fills the versions of only one of the two lists.
        /// </summary>
        public List<PluginsItemToTalvozo> pluginsInFile { get; set; } = new List<PluginsItemToTalvozo>();
    }

    /// <summary>
    /// 要提交的插件及版本。
    /// </summary>
    public class PluginsInFile
    {
        public List<PluginsInFileItem> pluginsInFile { get; set; } = new List<PluginsInFileItem>();
    }

    public class PluginsInFileItem
    {
        public string name { get; set; }
        public string version { get; set; }
    }
}

namespace xMaxGui.Components { }
