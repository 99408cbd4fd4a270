/*
 * Reply shapes for the farm server. Each reply wraps its payload in data, and list replies add a
 * further level through ReplyList, so a group's name is read as reply.data.data[i].name. The item
 * classes hold key/value pairs for software and plugins, task groups, group info with a software
 * id, environment sets with version, GPU flag and plugin children, and machines. PluginFormTALVOZO
 * nests an outer code around an inner code, message and matched plugin list.
 */
using System.Collections.Generic;

namespace xMaxGui
{
    /// <summary>
    /// 服务器回复中的列表：data.data[]。
    /// </summary>
    public class ReplyList<T>
    {
        /// <summary>
        /// Starts empty, so a data object without the inner list still gives a count of 0. A reply
        /// with no data object at all leaves the outer data property null instead.
        /// </summary>
        public List<T> data { get; set; } = new List<T>();
    }

    public class SoftwareInfos
    {
        public ReplyList<SoftwareItem> data { get; set; }
    }

    public class SoftwareItem
    {
        public string key { get; set; }
        public int value { get; set; }
    }

    public class TaskGroup
    {
        public int code { get; set; }
        public string message { get; set; }
        public ReplyList<TaskGroupItem> data { get; set; }
    }

    public class TaskGroupItem
    {
        public string id { get; set; }
        public string name { get; set; }
        public string project { get; set; }
    }

    public class CommonSetting
    {
        public CommonSettingData data { get; set; }
    }

    public class CommonSettingData
    {
        public ResultData resultData { get; set; }
    }

    public class ResultData
    {
        // 1 = 由 max 文件决定插件与 CPU/GPU
        public int maxAccess { get; set; }
    }

    public class groupInfos
    {
        public int code { get; set; }
        public ReplyList<GroupInfoItem> data { get; set; }
    }

    public class GroupInfoItem
    {
        public string id { get; set; }
        public string softId { get; set; }
    }

    public class EnvrionSets
    {
        public int code { get; set; }
        public ReplyList<EnvrionSetItem> data { get; set; }
    }

    public class EnvrionSetItem
    {
        public string softVersionName { get; set; }
        public string softVersionId { get; set; }
        public int gpu { get; set; }
        public List<ChildItem> child { get; set; } = new List<ChildItem>();
    }

    public class ChildItem
    {
        public string pluginName { get; set; }
        public string pluginVersionName { get; set; }
    }

    public class MachineInfo
    {
        public ReplyList<MachineItem> data { get; set; }
    }

    public class MachineItem
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class PluginInfos
    {
        public ReplyList<DataItem> data { get; set; }
    }

    public class DataItem
    {
        public string key { get; set; }
        public List<ChildrenItem> children { get; set; } = new List<ChildrenItem>();
    }

    public class ChildrenItem
    {
        /// <summary>
        /// The tests' catalogue shows such keys as "vray 4.1": name and version joined by a space.
        /// </summary>
        public string key { get; set; }
        public int value { get; set; }
    }

    public class PluginFormTALVOZO
    {
        public int code { get; set; }
        public PluginMatchData data { get; set; }
    }

    public class PluginMatchData
    {
        /// <summary>
        /// Result code of the match itself, separate from the outer reply code in
        /// PluginFormTALVOZO.code.
        /// </summary>
        public int code { get; set; }
        public string msg { get; set; }
        public PluginMatchList data { get; set; }
    }

    public class PluginMatchList
    {
        /// <summary>
        /// Each entry pairs a plugin name with the version the server matched.
        /// </summary>
        public List<PluginsInFileItem> plugins { get; set; } = new List<PluginsInFileItem>();
    }
}
