/*
 * Calls the render farm server. Each public method builds a path, with query values escaped where
 * there are any, and passes it to the generic Request. Request sends the stored appname, sign and
 * userId headers and the session cookie, does a GET with no body or a POST with one, logs the
 * reply and deserializes it into the requested reply type. The static fields are read on every
 * request, and serverIP is put in front of the path as it stands. Only GetMatchPluginsInfo sends a
 * body: the plugin match JSON.
 */
using System;
using System.Net;
using System.Text;
using logger;
using Newtonsoft.Json;

namespace xMaxGui
{
    /// <summary>
    /// 渲染农场服务器的接口。地址 (serverIP)、签名与会话都来自客户端的用户应答。
    /// </summary>
    public static class TalvozoAPI
    {
        public static string sign;
        public static string appname;
        public static string serverIP;
        public static string cookies;
        public static string userId;

        public static SoftwareInfos GetSoftwareInfos()
        {
            return Request<SoftwareInfos>("/software", null);
        }

        public static TaskGroup GetGroups()
        {
            return Request<TaskGroup>("/groups", null);
        }

        public static CommonSetting GetCommonSetting()
        {
            return Request<CommonSetting>("/setting", null);
        }

        public static groupInfos GetGroupInfos(string taskId)
        {
            // Uri.EscapeDataString throws on null, so taskId must be set. It encodes reserved
            // characters, for example "a b" becomes "a%20b".
            return Request<groupInfos>("/groupInfos?taskId=" + Uri.EscapeDataString(taskId), null);
        }

        public static EnvrionSets GetEnvrionSets(string environmentId)
        {
            return Request<EnvrionSets>("/envSets?environmentId=" + Uri.EscapeDataString(environmentId), null);
        }

        public static MachineInfo GetMachines(string type, string groupId)
        {
            return Request<MachineInfo>("/machines?type=" + Uri.EscapeDataString(type) + "&groupId=" + Uri.EscapeDataString(groupId), null);
        }

        public static PluginFormTALVOZO GetMatchPluginsInfo(string json)
        {
            return Request<PluginFormTALVOZO>("/plugins/match", json);
        }

        public static PluginInfos GetTALVOZOPluginInfos(int softwareId)
        {
            // The int is appended without escaping: 1302 gives /plugins?softwareId=1302.
            return Request<PluginInfos>("/plugins?softwareId=" + softwareId, null);
        }

        private static T Request<T>(string path, string body)
        {
            ClientModel.serverHeader header = new ClientModel.serverHeader { appname = appname, sign = sign };
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers["appname"] = header.appname;
                client.Headers["sign"] = header.sign;
                client.Headers["userId"] = userId;
                // The session travels as a cookie named session, for example "session=abc" when
                // cookies holds "abc".
                client.Headers[HttpRequestHeader.Cookie] = "session=" + cookies;
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                string reply = body == null ? client.DownloadString(serverIP + path) : client.UploadString(serverIP + path, body);
                LogRecord.WriteHTTPInfo("- TALVOZO:" + path + "-->" + reply);
                // Properties of T that the reply lacks keep their defaults. For example, a reply
                // holding only code and message leaves TaskGroup.data null, so callers must check
                // data before reading the list.
                return JsonConvert.DeserializeObject<T>(reply);
            }
        }
    }
}
