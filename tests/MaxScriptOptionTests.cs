/*
 * Tests MaxScriptOption against a scene file named by the MAX_SCENE environment variable. Each
 * test copies sample_scene.max into a new temp folder and points MAX_SCENE at the copy, and
 * Dispose clears the variable again. The tests cover the version, file name and plugin queries,
 * saving a copy, and the analyzer call. The analyzer call writes client commands to Console and
 * returns JSON that maps onto DataFormMax. With MAX_SCENE unset, the calls are expected to throw.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using xMaxGui;
using Xunit;

// MaxScriptOption, inside the scene stand-in of 3ds Max and outside it.
public class MaxScriptOptionTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance per test, so each test gets its own folder and copy.
    /// </summary>
    readonly string scene = Path.Combine(TestHelp.NewFolder(), "sample_scene.max");

    public MaxScriptOptionTests()
    {
        new logger.LogRecord();
        File.Copy(Path.Combine(TestHelp.Dir, "sample_scene.max"), scene);
        // The calls throw when this is unset, as the last test shows, so it is set for every test.
        Environment.SetEnvironmentVariable("MAX_SCENE", scene);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("MAX_SCENE", null);
    }

    [Fact]
    public void SceneQueriesAnswerVersionNamePluginsAndSave()
    {
        Assert.Equal("2020", MaxScriptOption.getMaxVersion());
        Assert.Equal("sample_scene.max", MaxScriptOption.getMaxFileName());
        // getPluginsInFile returns JSON text, deserialized here to reach the first plugin's name
        // and version.
        pluginsInFileRoot plugins = JsonConvert.DeserializeObject<pluginsInFileRoot>(MaxScriptOption.getPluginsInFile());
        Assert.Equal("vray", plugins.pluginsInFile[0].name);
        Assert.Equal("3.7", plugins.pluginsInFile[0].clientVersion);
        string backup = scene.Replace(".max", "-xbackup1.max");
        Assert.True(MaxScriptOption.saveMaxFile(backup));
        // The saved copy must have the same text as the scene it was saved from.
        Assert.Equal(File.ReadAllText(scene), File.ReadAllText(backup));
        // A target path under a file cannot be created, and saveMaxFile reports that as false
        // rather than throwing.
        Assert.False(MaxScriptOption.saveMaxFile(Path.Combine(scene, "no", "dir.max")));
    }

    [Fact]
    public void AnalyzerInfoIsTheClientScriptsJsonMapAnalysis()
    {
        // The analyzer hands the client the directory of this path, not the exe path itself.
        ClientAPI.clientPath = Path.Combine(TestHelp.Dir, "talvozo.exe");
        TextWriter stdout = Console.Out;
        StringWriter commands = new StringWriter();
        // The commands for MAXScript go to Console, so it is captured and restored in finally,
        // keeping later tests off the StringWriter even if deserializing fails.
        Console.SetOut(commands);
        DataFormMax data;
        try
        {
            data = JsonConvert.DeserializeObject<DataFormMax>(MaxScriptOption.getMaxAnalyzerInfo());
        }
        finally
        {
            Console.SetOut(stdout);
        }
        // The @"..." form is a MAXScript verbatim string, so backslashes in the directory are not
        // read as escapes.
        Assert.Contains("global clientPath=@\"" + Path.GetDirectoryName(ClientAPI.clientPath) + "\";", commands.ToString());
        Assert.Equal(1, data.status);
        Assert.Equal(10001, data.msg[0].code);
        Assert.Equal(scene, data.model.scenePath);
        // files holds just the scene path.
        Assert.Equal(new[] { scene }, data.files);
        Assert.Equal(3, data.model.custom.giMode);
        Assert.Equal("room.png", data.model.ext);
        Assert.Equal(2, data.model.parts.Count);
        Assert.Equal("1,5,10-20", data.model.parts[1].frames);
        Assert.Equal(0, data.model.parts[1].selected);
    }

    [Fact]
    public void OutsideMaxEveryCallThrows()
    {
        // Cleared inside the test so the calls run as they would outside 3ds Max.
        Environment.SetEnvironmentVariable("MAX_SCENE", null);
        Assert.ThrowsAny<Exception>(() => MaxScriptOption.getMaxVersion());
        Assert.ThrowsAny<Exception>(() => MaxScriptOption.maxPrint("x"));
    }
}
