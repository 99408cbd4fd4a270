/*
 * Tests ClientAPI and TalvozoAPI against the talvozo process that Farm starts. SignIn reads the
 * client JSON that Farm waits for and takes the client path and server from it. It then asks the
 * client for the online user and copies the sign, appname, farm address, session and userId into
 * TalvozoAPI's static fields, which the farm calls then use. The tests cover job submission, a
 * stopped or signed-out client, farm replies filtered by arguments, a rejected sign, and the codes
 * plugin matching returns. The state is static and shared, which is why tests in the assembly run
 * one at a time.
 */
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using xMaxGui;
using Xunit;

// ClientAPI and TalvozoAPI against the talvozo stand-in.
public class TalvozoTests
{
    /// <summary>
    /// clientServer must be set before CallUserOnline, and the TalvozoAPI fields must be set before
    /// any farm call.
    /// </summary>
    static JObject SignIn()
    {
        string json = ClientAPI.ReadClientJson(ClientAPI.CheckClientJsonPath());
        ClientAPI.clientPath = ClientAPI.GetClientPath(json);
        ClientAPI.clientServer = ClientAPI.GetClientServer(json);
        // The user sits two levels down, under data and then data.
        JObject user = (JObject)JObject.Parse(ClientAPI.CallUserOnline())["data"]["data"];
        TalvozoAPI.sign = (string)user["sign"];
        TalvozoAPI.appname = (string)user["appname"];
        TalvozoAPI.serverIP = (string)user["talvozo"];
        TalvozoAPI.cookies = (string)user["session"];
        TalvozoAPI.userId = (string)user["userId"];
        return user;
    }

    [Fact]
    public void ClientReportsUserAndReceivesJob()
    {
        new logger.LogRecord();
        using (Farm farm = new Farm())
        {
            JObject user = SignIn();
            Assert.EndsWith("/talvozo", ClientAPI.clientPath);
            // The farm address carries the port of this Farm, so each instance is reached on its
            // own port.
            Assert.Equal("http://127.0.0.1:" + farm.Port + "/farm", (string)user["talvozo"]);
            // The GUID makes the job text unique, so finding it in Jobs proves this submission
            // arrived.
            string job = "{\"taskId\":\"task-01\",\"software\":\"3ds Max 2020\",\"id\":\"" + Guid.NewGuid() + "\"}";
            ClientAPI.SubmitJobToClient(job);
            Assert.Contains(job, farm.Jobs);
        }
        // With the process killed, CallUserOnline throws WebException rather than returning error
        // JSON.
        Assert.Throws<WebException>(() => ClientAPI.CallUserOnline());
        using (new Farm("signedOut=true"))
        {
            // The new Farm takes the next port and rewrites the client JSON, so the server address
            // must be read again.
            ClientAPI.clientServer = ClientAPI.GetClientServer(ClientAPI.ReadClientJson(ClientAPI.CheckClientJsonPath()));
            // A signed-out client still answers, but the user has no appname.
            Assert.Null(JObject.Parse(ClientAPI.CallUserOnline())["data"]["data"]["appname"]);
        }
    }

    [Fact]
    public void FarmRepliesAreFilteredByRequest()
    {
        new logger.LogRecord();
        // maxAccess=1 is a startup setting of the farm, read back through GetCommonSetting.
        using (new Farm("maxAccess=1"))
        {
            SignIn();
            Assert.Equal(1, TalvozoAPI.GetCommonSetting().data.resultData.maxAccess);
            // The value for "3ds Max 2018" is the same id passed to GetTALVOZOPluginInfos and sent
            // as softwareId below.
            Assert.Equal(1302, TalvozoAPI.GetSoftwareInfos().data.data.Single(s => s.key == "3ds Max 2018").value);
            TaskGroup groups = TalvozoAPI.GetGroups();
            Assert.Equal(200, groups.code);
            // Group names must come back in this order, the Chinese name first.
            Assert.Equal(new[] { "建筑动画", "Product shots", "Stills" }, groups.data.data.Select(g => g.name));
            Assert.Equal(new[] { "2", "5" }, TalvozoAPI.GetGroupInfos("task-01").data.data.Select(g => g.softId));
            EnvrionSets sets = TalvozoAPI.GetEnvrionSets("env-21");
            Assert.Equal("4.1", sets.data.data.Single().child.Single().pluginVersionName);
            // The same call with different arguments gets a different single machine, so the farm
            // filters by both.
            Assert.Equal(new[] { "GPU RTX 4090 x2" }, TalvozoAPI.GetMachines("1", "project-a").data.data.Select(m => m.name));
            Assert.Equal(new[] { "CPU 16核 64G" }, TalvozoAPI.GetMachines("0", "project-b").data.data.Select(m => m.name));
            PluginInfos plugins = TalvozoAPI.GetTALVOZOPluginInfos(1302);
            Assert.Equal(502, plugins.data.data.Single(p => p.key == "vray").children.Single(c => c.key == "vray 4.1").value);
            // A wrong sign is not thrown as an error: GetGroups returns a result whose code is
            // 401.
            TalvozoAPI.sign = "forged";
            Assert.Equal(401, TalvozoAPI.GetGroups().code);
        }
    }

    [Fact]
    public void PluginMatchGivesItsThreeCodes()
    {
        new logger.LogRecord();
        using (new Farm())
        {
            SignIn();
            // Of the three plugins, only vray 3.7 gets a version; vray 9.9 and sampleplugin come
            // back null, and the reply code is 207303.
            PluginFormTALVOZO lacking = TalvozoAPI.GetMatchPluginsInfo("{\"plugins\":[{\"name\":\"vray\",\"clientVersion\":\"3.7\"},{\"name\":\"vray\",\"clientVersion\":\"9.9\"},{\"name\":\"sampleplugin\",\"clientVersion\":\"1.2\"}],\"software\":\"3ds Max 2018\",\"softwareId\":1302,\"softwareType\":2}");
            Assert.Equal(200, lacking.code);
            Assert.Equal(207303, lacking.data.code);
            Assert.Equal(new[] { "3.7", null, null }, lacking.data.data.plugins.Select(p => p.version));
            // An unknown softwareId gives 207304, and text that is not JSON gives 207302.
            Assert.Equal(207304, TalvozoAPI.GetMatchPluginsInfo("{\"plugins\":[],\"softwareId\":9999}").data.code);
            Assert.Equal(207302, TalvozoAPI.GetMatchPluginsInfo("plugins: vray").data.code);
        }
    }
}
