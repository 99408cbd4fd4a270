/*
 * Talks to the talvozo client running on this machine. CheckClientJsonPath finds client.json under
 * the user's roaming AppData, ReadClientJson reads it as UTF-8, and GetClientPath and
 * GetClientServer take the client executable and the local base address from it. That address has
 * to be stored in clientServer before CallUserOnline or SubmitJobToClient, because Request puts it
 * directly in front of each path. Request sends a GET when there is no body and a POST otherwise,
 * logs the reply and returns it as raw text.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

/// <summary>
/// 本机 talvozo 客户端的接口：client.json 给出客户端程序 (mainexe) 与本地接口地址 (local)。
/// </summary>
public static class ClientAPI
{
    public static string clientPath;
    /// <summary>
    /// Base address of the client's local interface, taken from client.json's local value. Request
    /// appends paths such as /user/online to it directly, so a trailing slash here would give a
    /// double slash in the URL.
    /// </summary>
    public static string clientServer;
    public static string userId;
    public static string userSession;
    public static string userType;

    /// <summary>
    /// 客户端运行时写出的 client.json，在用户的 AppData 下。
    /// </summary>
    public static string CheckClientJsonPath()
    {
        string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        return Path.Combine(applicationDataPath, "talvozo", "client.json");
    }

    public static string ReadClientJson(string path)
    {
        return File.ReadAllText(path, Encoding.UTF8);
    }

    public static string GetClientPath(string json)
    {
        // Each getter parses the whole client.json text again and returns one field.
        return JsonConvert.DeserializeObject<ClientModel.ClientJson>(json).mainexe;
    }

    public static string GetClientServer(string json)
    {
        return JsonConvert.DeserializeObject<ClientModel.ClientJson>(json).local;
    }

    /// <summary>
    /// 询问客户端当前登入的用户；客户端无应答时抛出异常。
    /// </summary>
    public static string CallUserOnline()
    {
        return Request("/user/online", null);
    }

    /// <summary>
    /// 把 FormBack 生成的任务 JSON 交给客户端。
    /// </summary>
    public static string SubmitJobToClient(string json)
    {
        return Request("/job/submit", json);
    }

    private static string Request(string path, string body)
    {
        using (WebClient client = new WebClient())
        {
            client.Encoding = Encoding.UTF8;
            client.Headers[HttpRequestHeader.ContentType] = "application/json";
            // A null body means a GET through DownloadString. Any other body, even an empty
            // string, is POSTed through UploadString with the JSON content type.
            string reply = body == null ? client.DownloadString(clientServer + path) : client.UploadString(clientServer + path, body);
            logger.LogRecord.WriteHTTPInfo("- Client:" + path + "-->" + reply);
            return reply;
        }
    }
}
