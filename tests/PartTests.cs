/*
 * Tests the calls MAXScript makes into the plugin. Printer's print writes the same text to stdout
 * twice, and getVrayLog replays a log file from a given line. MaxServer.start serves one POST and
 * returns its decoded body, and TalvozoConvertPath.FindFileInDir restores the on-disk case of a
 * typed path. The print test runs MaxScriptExample.exe in its own process, while the others call
 * the plugin types directly.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

// 001_part, called as MAXScript calls it (through the example program where the native stand-in matters).
public class PartTests
{
    [Fact]
    public void PrintReachesStdoutThroughNativeWriteAndConsole()
    {
        // Run in a separate process so that both writes reach one redirected stdout; the first
        // copy ends with "\r\n" and the second with "\n".
        string output = TestHelp.Run("MaxScriptExample.exe", "print", "frame-42");
        Assert.Equal("frame-42\r\nframe-42\n", output);
    }

    [Fact]
    public void VrayLogReplaysFromStartLineAndReportsMissingLog()
    {
        string log = Path.Combine(TestHelp.NewFolder(), "vray.log");
        File.WriteAllLines(log, new[] { "one", "two", "three" });
        TextWriter stdout = Console.Out;
        StringWriter captured = new StringWriter();
        Console.SetOut(captured);
        try
        {
            // The start line is 1-based, so 2 prints "two" and "three"; the result 3 is the file's
            // line count, not the 2 lines printed.
            Assert.Equal(3, Printer.getVrayLog(log, 2));
            Assert.Equal("two" + Environment.NewLine + "three" + Environment.NewLine, captured.ToString());
            // A missing log returns 0 and prints a failure message, matched here with its wide
            // spacing exactly.
            Assert.Equal(0, Printer.getVrayLog(log + ".missing", 1));
            Assert.Contains("The   process   failed:", captured.ToString());
        }
        finally
        {
            Console.SetOut(stdout);
        }
    }

    [Fact]
    public void ServerAnswersReplayAndReturnsDecodedBody()
    {
        string received = null;
        // start blocks until a request arrives, so it runs on its own thread and hands back its
        // result through the closure.
        Thread server = new Thread(() => received = MaxServer.start("47250"));
        server.Start();
        // Gives the listener time to bind before the client connects.
        Thread.Sleep(500);
        // A raw request: after the reply Mono's listener, closed at once, sends a second empty response
        // on the same connection, which WebClient refuses.
        using (TcpClient client = new TcpClient("127.0.0.1", 47250))
        {
            NetworkStream stream = client.GetStream();
            // Content-Length 24 counts "job=" (4), two 9-byte percent-escaped UTF-8 characters and
            // "+a" (2); a wrong count would cut or stall the body.
            byte[] request = Encoding.ASCII.GetBytes("POST / HTTP/1.1\r\nHost: 127.0.0.1\r\nContent-Length: 24\r\n\r\njob=%E6%B8%B2%E6%9F%93+a");
            stream.Write(request, 0, request.Length);
            string reply = new StreamReader(stream).ReadToEnd();
            Assert.StartsWith("HTTP/1.1 200 OK", reply);
            // Chunked reply: a 6-byte chunk "replay", then the 0-size end chunk.
            Assert.Contains("\r\n\r\n6\r\nreplay\r\n0\r\n", reply);
        }
        // The wait is bounded to 5 s, so a server that never returns cannot hang the test run; '+'
        // is expected back as a space.
        server.Join(5000);
        Assert.Equal("job=渲染 a", received);
    }

    [Fact]
    public void RealPathRestoresOnDiskCaseAndKeepsMissingPartsAsTyped()
    {
        string folder = TestHelp.NewFolder();
        Directory.CreateDirectory(Path.Combine(folder, "Maps"));
        File.WriteAllText(Path.Combine(folder, "Maps", "Wood.JPG"), "");
        // Upper-casing makes every typed part differ in case from the folder and file actually
        // created.
        string typed = (folder + "/maps/wood.jpg").ToUpper();
        // The type is found by name in the assembly that holds Printer, and FindFileInDir is
        // invoked as a static method with a null target.
        var convert = typeof(Printer).Assembly.GetType("TalvozoConvertPath");
        Func<string, object> find = p => convert.GetMethod("FindFileInDir").Invoke(null, new object[] { p });
        Assert.Equal(folder + "/Maps/Wood.JPG", find(typed));
        // The existing folder regains its on-disk case, while the missing file name is kept as
        // typed.
        Assert.Equal(folder + "/Maps/NEW.JPG", find(typed.Replace("WOOD", "NEW")));
        Assert.Equal(folder + "/Maps/Wood.JPG", find(typed.Replace("/", "\\")));
        // A UNC path with nothing on disk comes back with forward slashes.
        Assert.Equal("//server/share/room.max", find("\\\\server\\share\\room.max"));
    }
}
