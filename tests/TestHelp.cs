/*
 * Holds shared helpers for the tests. Dir is the test output folder, which holds the sample scene
 * and the programs that are run. Run starts one of those programs and returns its stdout, and
 * NewFolder makes a uniquely named temp folder. Farm starts the talvozo program on its own port
 * with extra settings, waits for it to write the client JSON, and kills it on Dispose. Parallel
 * runs are turned off because the tests share environment variables, Console.Out, static API
 * fields, jobs.txt and the client JSON file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestHelp
{
    public static string Dir = AppDomain.CurrentDomain.BaseDirectory;

    // Runs a program of the test's folder (under mono, as Process.Start does) and returns its output.
    public static string Run(string exe, params string[] args)
    {
        // Arguments are joined with single spaces and no quoting, so each one must be free of
        // spaces.
        ProcessStartInfo info = new ProcessStartInfo(Path.Combine(Dir, exe), string.Join(" ", args))
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
        };
        using (Process process = Process.Start(info))
        {
            // stdout is read to the end before WaitForExit, so a child that fills the pipe cannot
            // block while the parent waits.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }

    public static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "xmax-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }
}

// The talvozo stand-in (desktop client and farm server), started as the user would start it.
sealed class Farm : IDisposable
{
    /// <summary>
    /// Each Farm takes the next number, so successive farms in one run listen on 47300, 47301 and
    /// so on.
    /// </summary>
    public static int NextPort = 47300;
    readonly Process process;
    public readonly int Port = NextPort++;

    public Farm(params string[] settings)
    {
        // Deleting the old client JSON first means the wait below ends only when the new process
        // writes it.
        string clientJson = ClientAPI.CheckClientJsonPath();
        if (File.Exists(clientJson))
            File.Delete(clientJson);
        // File.Delete raises no error when jobs.txt is absent, so Jobs later holds only this
        // farm's submissions.
        File.Delete(Path.Combine(TestHelp.Dir, "jobs.txt"));
        ProcessStartInfo info = new ProcessStartInfo(Path.Combine(TestHelp.Dir, "talvozo"), "port=" + Port + " " + string.Join(" ", settings))
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
        };
        process = Process.Start(info);
        // Waits at most 100 × 100 ms = 10 s, then goes on even if the file never appeared.
        for (int i = 0; i < 100 && !File.Exists(clientJson); i++)
            Thread.Sleep(100);
        Thread.Sleep(200);
    }

    /// <summary>
    /// Throws if nothing has been submitted to this farm, since the file was deleted at start.
    /// </summary>
    public string Jobs => File.ReadAllText(Path.Combine(TestHelp.Dir, "jobs.txt"));

    public void Dispose()
    {
        // Waiting for exit makes sure the process is gone before the next Farm deletes files or
        // starts.
        process.Kill();
        process.WaitForExit();
    }
}
