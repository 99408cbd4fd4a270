// Stand-in for the farm's desktop client (process "talvozo") and the farm's web server, which commands
// the render machines and signs users in. It listens on 127.0.0.1 at the port of its settings, writes
// client.json where ClientAPI looks for it, and answers from the farm data in farm.json beside it.
// Settings (farm.json, or key=value arguments): port, signedOut, maxAccess.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

static class Program
{
    static JObject farm;
    static string home = AppDomain.CurrentDomain.BaseDirectory;

    static void Main(string[] args)
    {
        farm = JObject.Parse(File.ReadAllText(Path.Combine(home, "farm.json"), Encoding.UTF8));
        foreach (string arg in args.Where(a => a.Contains("=")))
            farm[arg.Split('=')[0]] = arg.Substring(arg.IndexOf('=') + 1);
        string address = "http://127.0.0.1:" + (int)farm["port"];
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(address + "/");
        listener.Start();

        // As the real client does when it runs.
        string clientJson = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "talvozo", "client.json");
        Directory.CreateDirectory(Path.GetDirectoryName(clientJson));
        File.WriteAllText(clientJson, JsonConvert.SerializeObject(new { mainexe = Path.Combine(home, "talvozo"), local = address + "/client" }));
        Console.WriteLine("talvozo stand-in listening on " + address + ", client.json: " + clientJson);

        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            string reply;
            try
            {
                reply = Answer(context.Request, body).ToString(Formatting.None);
            }
            catch (Exception e)
            {
                reply = new JObject { ["code"] = 500, ["message"] = e.Message }.ToString(Formatting.None);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    static JObject Reply(JToken data)
    {
        return new JObject { ["code"] = 200, ["message"] = "ok", ["data"] = data };
    }

    static JObject List(JToken items)
    {
        return Reply(new JObject { ["data"] = items });
    }

    // The entries of farm.json's list whose fields equal the given values; the filter fields are left out.
    static JArray Where(string list, params string[] fieldsAndValues)
    {
        JArray found = new JArray();
        foreach (JObject entry in farm[list])
        {
            bool match = true;
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
                match &= (string)entry[fieldsAndValues[i]] == fieldsAndValues[i + 1];
            if (!match)
                continue;
            JObject copy = (JObject)entry.DeepClone();
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
                copy.Remove(fieldsAndValues[i]);
            found.Add(copy);
        }
        return found;
    }

    static JObject Answer(HttpListenerRequest request, string body)
    {
        string path = request.Url.AbsolutePath;
        var query = request.QueryString;
        JObject user = (JObject)farm["user"];
        if (path == "/client/user/online")
            return Reply(new JObject { ["code"] = 200, ["data"] = (bool)farm["signedOut"] ? new JObject() : new JObject(user.Properties()) { ["talvozo"] = "http://127.0.0.1:" + (int)farm["port"] + "/farm" } });
        if (path == "/client/job/submit")
        {
            Console.WriteLine("job received: " + body);
            File.AppendAllText(Path.Combine(home, "jobs.txt"), body + Environment.NewLine);
            return Reply(new JObject { ["code"] = 200, ["msg"] = "job received" });
        }
        // The farm server answers only the signed-in user's session.
        if (request.Headers["sign"] != (string)user["sign"] || request.Headers["appname"] != (string)user["appname"]
            || request.Cookies["session"]?.Value != (string)user["session"] || request.Headers["userId"] != (string)user["userId"])
            return new JObject { ["code"] = 401, ["message"] = "not signed in" };
        switch (path)
        {
            case "/farm/software":
                return List(farm["software"]);
            case "/farm/groups":
                return List(farm["groups"]);
            case "/farm/setting":
                return Reply(new JObject { ["resultData"] = new JObject { ["maxAccess"] = (int)farm["maxAccess"] } });
            case "/farm/groupInfos":
                return List(Where("groupInfos", "taskId", query["taskId"]));
            case "/farm/envSets":
                return List(Where("envSets", "environmentId", query["environmentId"]));
            case "/farm/machines":
                return List(Where("machines", "type", query["type"], "groupId", query["groupId"]));
            case "/farm/plugins":
                return List(Where("plugins", "softwareId", query["softwareId"]));
            case "/farm/plugins/match":
                return Reply(Match(body));
        }
        return new JObject { ["code"] = 404, ["message"] = "unknown path " + path };
    }

    // Works out, per requested plugin and version, whether the farm has it for the software.
    static JObject Match(string body)
    {
        JObject request;
        try
        {
            request = JObject.Parse(body);
            if (!(request["plugins"] is JArray))
                throw new JsonException("no plugin list");
        }
        catch (JsonException)
        {
            return new JObject { ["code"] = 207302, ["msg"] = "request cannot be read" };
        }
        string softwareId = (string)request["softwareId"];
        if (!farm["software"].Any(s => (string)s["value"] == softwareId))
            return new JObject { ["code"] = 207304, ["msg"] = "software not supported" };
        JArray catalogue = Where("plugins", "softwareId", softwareId);
        JArray plugins = new JArray();
        bool allFound = true;
        foreach (JToken plugin in request["plugins"])
        {
            string name = (string)plugin["name"], version = (string)plugin["clientVersion"];
            bool found = catalogue.Any(p => (string)p["key"] == name && p["children"].Any(c => (string)c["key"] == name + " " + version));
            allFound &= found;
            plugins.Add(new JObject { ["name"] = name, ["version"] = found ? version : null });
        }
        return new JObject { ["code"] = allFound ? 207301 : 207303, ["msg"] = allFound ? "all plugins matched" : "some plugins not supported", ["data"] = new JObject { ["plugins"] = plugins } };
    }
}
