// Stand-in for 3ds Max's managed SDK (ManagedServices.MaxscriptSDK), the host program, which is not
// rebuilt. It plays one open scene: a text file of key:value lines named by the environment variable
// MAX_SCENE. Without it every call throws, as outside 3ds Max.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace ManagedServices
{
    public static class MaxscriptSDK
    {
        private static string ScenePath()
        {
            string scene = Environment.GetEnvironmentVariable("MAX_SCENE");
            if (string.IsNullOrEmpty(scene))
                throw new InvalidOperationException("MAXScript is not available: not running inside 3ds Max.");
            return Path.GetFullPath(scene);
        }

        // The scene's key:value lines; a key may repeat (part, msg, plugin).
        private static List<KeyValuePair<string, string>> SceneLines()
        {
            return File.ReadAllLines(ScenePath())
                .Where(line => line.Contains(":"))
                .Select(line => new KeyValuePair<string, string>(line.Substring(0, line.IndexOf(':')), line.Substring(line.IndexOf(':') + 1)))
                .ToList();
        }

        private static string SceneValue(string key, string missing)
        {
            foreach (var line in SceneLines())
                if (line.Key == key)
                    return line.Value;
            return missing;
        }

        public static void ExecuteMaxscriptCommand(string command)
        {
            ScenePath();
            Match print = Regex.Match(command, "^print\"(.*)\"$", RegexOptions.Singleline);
            // This stub only writes the command to the console, unescaping the text of print"…"
            // and echoing anything else. 3ds Max runs the MAXScript instead.
            Console.WriteLine(print.Success ? Regex.Unescape(print.Groups[1].Value) : command);
        }

        public static string ExecuteStringMaxscriptQuery(string query)
        {
            string scene = ScenePath();
            if (query.Contains("maxversion()"))
                return SceneValue("version", "2020");
            if (query == "maxfilename")
                return SceneValue("maxfilename", Path.GetFileName(scene));
            if (query == "getFilePluginsJson()")
            {
                var plugins = SceneLines().Where(line => line.Key == "plugin")
                    .Select(line => line.Value.Split('|'))
                    .Select(p => new { name = p[0], clientVersion = p.Length > 1 ? p[1] : "" });
                return JsonConvert.SerializeObject(new { pluginsInFile = plugins });
            }
            if (query == "xneorunMain()")
            {
                // As the client's analysis script does: the scene's lines go to jsonMap, the JSON comes back.
                jsonMap.maxtojson analysis = new jsonMap.maxtojson();
                analysis.jobValue("scenePath:" + scene);
                analysis.jobValue("file:" + scene);
                foreach (var line in SceneLines())
                    analysis.jobValue(line.Key + ":" + line.Value);
                return analysis.sendData();
            }
            // The stub answers only these four queries. 3ds Max evaluates any MAXScript
            // expression.
            throw new InvalidOperationException("-- Unknown MAXScript query: " + query);
        }

        public static bool ExecuteBooleanMaxscriptQuery(string query)
        {
            string scene = ScenePath();
            Match save = Regex.Match(query, "^savemaxfile @\"(.*)\" useNewFile:false;$");
            if (!save.Success)
                throw new InvalidOperationException("-- Unknown MAXScript query: " + query);
            try
            {
                // The stub saves by copying the scene file, whereas 3ds Max writes the scene held
                // in memory.
                File.Copy(scene, save.Groups[1].Value, true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
