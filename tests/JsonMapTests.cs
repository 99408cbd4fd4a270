/*
 * Feeds key:value lines one at a time into jsonMap.maxtojson through jobValue, then parses the
 * JSON that sendData returns. The first test checks several things: non-ASCII text is escaped,
 * file lists merge without duplicates, pipe-separated part fields are read, and custom settings
 * are stored. The second test checks that malformed lines are skipped and leave defaults in place,
 * while lines after them still apply.
 */
using Newtonsoft.Json.Linq;
using Xunit;

// 002_jsonMap: the key:value lines MAXScript sends, and the JSON it reads back.
public class JsonMapTests
{
    [Fact]
    public void LinesBecomeJobJsonWithChineseEscaped()
    {
        jsonMap.maxtojson job = new jsonMap.maxtojson();
        // scenePath is read back under model, not at the top level.
        job.jobValue("scenePath:C:\\场景\\room.max");
        job.jobValue("status:1");
        // The repeated a.jpg is kept once, and the later files line appends to this list rather
        // than replacing it.
        job.jobValue("files:a.jpg|b.jpg|a.jpg");
        // Within a part, the second field becomes the camera list and the third and fourth become
        // width and height, as the asserts read them.
        job.jobValue("part:Cam01|Cam01|1920|1080|1-10|1");
        // An 'x' in a path or name is no separator.
        job.jobValue("files:D:\\max\\box.max");
        job.jobValue("part:Box|Cam_x1|800|600|1-10|1");
        // The third pipe field of a msg line becomes its cn text.
        job.jobValue("msg:10001|missing|缺少");
        job.jobValue("giMode:2");
        // A line with no colon must not throw or disturb the keys already set.
        job.jobValue("no colon here");
        string json = job.sendData();
        Assert.Contains("\\u573a\\u666f", json);
        JObject data = JObject.Parse(json);
        Assert.Equal("C:\\场景\\room.max", (string)data["model"]["scenePath"]);
        Assert.Equal(1, (int)data["status"]);
        Assert.Equal(new[] { "a.jpg", "b.jpg", "D:\\max\\box.max" }, data["files"].ToObject<string[]>());
        Assert.Equal("缺少", (string)data["msg"][0]["cn"]);
        Assert.Equal(1080, (int)data["model"]["parts"][0]["height"]);
        Assert.Equal("Cam_x1", (string)data["model"]["parts"][1]["cameras"][0]);
        Assert.Equal(800, (int)data["model"]["parts"][1]["width"]);
        // giMode comes back as the string "2", and giPath, never sent, is absent rather than
        // empty.
        Assert.Equal("2", (string)data["model"]["custom"]["giMode"]);
        Assert.Null(data["model"]["custom"]["giPath"]);
    }

    [Fact]
    public void BadLinesAreSkippedAndLaterLinesStillApply()
    {
        jsonMap.maxtojson job = new jsonMap.maxtojson();
        // A non-numeric width drops the whole part, and so does a part with too few fields on the
        // next line, leaving parts empty.
        job.jobValue("part:Cam01|Cam01|wide|1080|1-10|1");
        job.jobValue("part:Cam02|Cam02|1080");
        // A non-numeric status leaves the default 0, and a msg whose code is not a number is
        // dropped.
        job.jobValue("status:two");
        job.jobValue("msg:oops|a|b");
        // envVars keeps first occurrences only, so A=1|A=1|B=2 becomes A=1, B=2.
        job.jobValue("envVars:A=1|A=1|B=2");
        JObject data = JObject.Parse(job.sendData());
        Assert.Empty(data["model"]["parts"]);
        Assert.Empty(data["msg"]);
        Assert.Equal(0, (int)data["status"]);
        Assert.Equal(new[] { "A=1", "B=2" }, data["model"]["envVars"].ToObject<string[]>());
    }
}
