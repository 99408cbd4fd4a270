/*
 * Checks that LogRecord appends info, HTTP and error entries to day-named files under
 * LogRecord.logPath. It also checks that ProcessMaxData.caculateFrames expands frame strings,
 * including lists, inclusive ranges and steps, and rejects bad ones. Finally, it checks that
 * caculateKeyFrames picks the first, middle and last of an expanded list.
 */
using System;
using System.IO;
using logger;
using Xunit;

public class LogAndFramesTests
{
    /// <summary>
    /// Rebuilds the file name the logger is expected to use, with unpadded parts: month 3 gives
    /// "-3-", not "-03-".
    /// </summary>
    static string Today(string suffix)
    {
        DateTime now = DateTime.Now;
        return Path.Combine(LogRecord.logPath, now.Year + "-" + now.Month + "-" + now.Day + suffix);
    }

    [Fact]
    public void LogRecordWritesInfoHttpAndErrorEntries()
    {
        // An instance is created before the static writers are used, as every logging test here
        // does.
        new LogRecord();
        // The GUID marker tells this run's entries apart from earlier ones in the same day's file.
        string marker = Guid.NewGuid().ToString("N");
        LogRecord.WriteInfo("info " + marker);
        LogRecord.WriteHTTPError("http " + marker);
        string info = File.ReadAllText(Today("_MaxPluginInfoFile.txt"));
        // Each info entry ends with "\n\r" in that order, and HTTP errors go to the same info file
        // with an "HTTP ERROR: " prefix.
        Assert.Contains("info " + marker + "\n\r", info);
        Assert.Contains("HTTP ERROR: http " + marker, info);
        try
        {
            throw new InvalidOperationException("err " + marker);
        }
        catch (Exception e)
        {
            // Exceptions go to a separate _PluginErrLog.log, where the message follows a Chinese
            // label.
            LogRecord.WriteLogTxt(e);
        }
        Assert.Contains("异常信息：err " + marker, File.ReadAllText(Today("_PluginErrLog.log")));
    }

    [Fact]
    public void FramesExpandListsRangesAndSteps()
    {
        // "1-10:3" steps by 3 from the start, giving 1, 4, 7, 10, and "14-15" includes both ends.
        Assert.Equal(new object[] { 1, 4, 7, 10, 12, 14, 15 }, ProcessMaxData.caculateFrames("1-10:3,12,14-15").ToArray());
        // Overlapping parts are neither merged nor sorted.
        Assert.Equal(new object[] { 1, 2, 3, 2 }, ProcessMaxData.caculateFrames("1-3,2").ToArray());
        // A reversed range yields nothing, while a leading minus or a step of 0 throws
        // FormatException.
        Assert.Empty(ProcessMaxData.caculateFrames("10-1"));
        Assert.Throws<FormatException>(() => ProcessMaxData.caculateFrames("-5"));
        Assert.Throws<FormatException>(() => ProcessMaxData.caculateFrames("1-10:0"));
    }

    [Fact]
    public void PriorityFramesAreFirstMiddleAndLast()
    {
        // For 1-4 the middle is 3, the third of four frames, and for 0-100 it is 50; two frames
        // give only first and last, one frame gives it once, and an empty list gives "".
        Assert.Equal("1,3,4", ProcessMaxData.caculateKeyFrames(ProcessMaxData.caculateFrames("1-4")));
        Assert.Equal("0,50,100", ProcessMaxData.caculateKeyFrames(ProcessMaxData.caculateFrames("0-100")));
        Assert.Equal("5,9", ProcessMaxData.caculateKeyFrames(ProcessMaxData.caculateFrames("5,9")));
        Assert.Equal("7", ProcessMaxData.caculateKeyFrames(ProcessMaxData.caculateFrames("7")));
        Assert.Equal("", ProcessMaxData.caculateKeyFrames(new System.Collections.ArrayList()));
    }
}
