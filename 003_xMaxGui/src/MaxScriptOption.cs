using System;
using ManagedServices;
using System.IO;
using System.Windows.Forms;

public class MaxScriptOption
{
    public static bool inMax = false; //默认是false
    /// <summary>
    /// maxscript print msg
    /// </summary>
    /// <param name="msg"></param>
    public static void maxPrint(string msg) {

        // Backslashes are escaped before quotes; the reverse order would double the backslash
        // added in front of each quote.
        string safeMsg = (msg ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"");
        // The prefix lets log lines from this add-in be picked out of the MAXScript listener
        // output.
        MaxscriptSDK.ExecuteMaxscriptCommand("print\"talvozo-max-log:"+safeMsg+"\"");
    }
    /// <summary>
    /// get max file name
    /// </summary>
    /// <returns></returns>
    public static string getMaxFileName() {
        return MaxscriptSDK.ExecuteStringMaxscriptQuery("maxfilename");
    }
    /// <summary>
    /// save max file
    /// </summary>
    /// <param name="maxFileName"></param>
    /// <returns></returns>
    public static bool saveMaxFile(string maxFileName) {
        // The @ verbatim string lets a Windows path keep single backslashes, but a double quote
        // inside the name would end the literal early.
        string script = "savemaxfile @\"" + maxFileName + "\" useNewFile:false;";
        return MaxscriptSDK.ExecuteBooleanMaxscriptQuery(script);
    }
    /// <summary>
    /// get pluginsInfo
    /// </summary>
    /// <returns></returns>
    public static string getPluginsInFile() {
        return MaxscriptSDK.ExecuteStringMaxscriptQuery("getFilePluginsJson()");
    }
    /// <summary>
    /// get max version
    /// </summary>
    /// <returns></returns>
    public static string getMaxVersion()
    {
        // Releases from 10000 are mapped to a year string, e.g. 22000 gives 22 - 2 + 2000 =
        // "2020"; earlier releases give "R" plus the thousands, e.g. 9000 gives "R9".
        string maxScriptCommand =
            @"fn getMaxReleaseAsString=
(
	local ver=maxversion();
	local result;
	print ver[1]
	print ( (ver[1]/1000.0))
	if (ver[1]>=10000) then (
	result=(((( (ver[1]/1000.0))-2+2000) as Integer) as String);
	)
	else (
		result=""R""+(((ver[1]/1000) as Integer) as String);
		)
	result;
	);
getMaxReleaseAsString();";
        return MaxscriptSDK.ExecuteStringMaxscriptQuery(maxScriptCommand);
    }
    /// <summary>
    /// get max Analyzer max script
    /// </summary>
    public static string getMaxAnalyzerInfo()
    {
        // The analyzer script and clientPath global are both taken from the directory holding the
        // client executable.
        string talvozoConfigPath = System.IO.Path.GetDirectoryName(ClientAPI.clientPath);

        string scriptText = System.IO.File.ReadAllText(talvozoConfigPath + "\\scripts\\maxPlugin\\maxMainPlugin.ms"); 

        // The path goes in as an @ verbatim string literal, as in saveMaxFile, so its backslashes
        // stay single.
        string pathCommand = "global clientPath=@\""+ talvozoConfigPath + "\";";
        logger.LogRecord.WriteInfo("- MaxScriptOption - getMaxAnalyzer Script:" + pathCommand);
        MaxscriptSDK.ExecuteMaxscriptCommand(pathCommand);

        logger.LogRecord.WriteInfo("- MaxScriptOption - getMaxAnalyzer Script:" + scriptText);
        // The script file must be run before xneorunMain is queried, since the query calls a
        // function the script defines.
        MaxscriptSDK.ExecuteMaxscriptCommand(scriptText);

        string maxScriptQuery = "xneorunMain()";
        logger.LogRecord.WriteInfo("- MaxScriptOption - getMaxAnalyzer Script:" + maxScriptQuery);
        string maxInfo = MaxscriptSDK.ExecuteStringMaxscriptQuery(maxScriptQuery);
        logger.LogRecord.WriteInfo("- MaxScriptOption - getMaxAnalyzer info:" + maxInfo);
        // Scene redraw is switched back on after the analysis; if any earlier call throws, this
        // line is never reached.
        MaxscriptSDK.ExecuteMaxscriptCommand("enableSceneRedraw();");
        return maxInfo;
    }
}
