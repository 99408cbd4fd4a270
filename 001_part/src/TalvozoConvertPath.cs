/*
Usage: this C# DLL is a extend for maxscript of file path. It use windows win32 api FindFirstFile and FindNextFile.
*/
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;


/// <summary>
/// Rebuilds a path with each segment spelled as the file system reports it, by querying
/// FindFirstFile on ever longer prefixes of the path.
/// </summary>
internal class TalvozoConvertPath
{
    static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

    [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    static extern IntPtr FindFirstFile(string pFileName, ref WIN32_FIND_DATA pFindFileData);

    [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    static extern bool FindNextFile(IntPtr hndFindFile, ref WIN32_FIND_DATA lpFindFileData);

    [DllImport("kernel32.dll", SetLastError = true)]
    static extern bool FindClose(IntPtr hndFindFile);

    IntPtr hFind = INVALID_HANDLE_VALUE;

    [Serializable, BestFitMapping(false), StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    struct WIN32_FIND_DATA
    {
        public int dwFileAttributes;
        public int ftCreationTime_dwLowDateTime;
        public int ftCreationTime_dwHighDateTime;
        public int ftLastAccessTime_dwLowDateTime;
        public int ftLastAccessTime_dwHighDateTime;
        public int ftLastWriteTime_dwLowDateTime;
        public int ftLastWriteTime_dwHighDateTime;
        public int nFileSizeHigh;
        public int nFileSizeLow;
        public int dwReserved0;
        public int dwReserved1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string cFileName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)] public string cAlternateFileName;
    }

    /// <summary>
    /// For "c:\foo\BAR.txt", the prefixes tried are "c:/", "c:/foo" and "c:/foo/BAR.txt". Each
    /// segment is replaced by the name FindFirstFile returns for its prefix, or kept as typed when
    /// no name comes back. The segments are then joined with "/".
    /// </summary>
    public static string FindFileInDir(string filepath)
    {
        DateTime dt1 = DateTime.Now;
        // Backslashes become slashes and doubled slashes are collapsed, so a leading "\\\\server"
        // turns into a single slash; the UNC form is rebuilt below and kept in the result.
        filepath = filepath.Replace("\\", "/");
        string unc = filepath.StartsWith("//") ? "/" : "";
        filepath = filepath.Replace("//", "/");

        List<string> pt = new List<string>();
        string now_path = "";

        string[] ps = filepath.Split("/".ToCharArray());
        foreach (string tmp_path in ps)
        {
            if (tmp_path != "")
            {
                if (now_path != "")
                {
                    now_path += "/" + tmp_path;
                }
                else
                {
                    // A drive segment gets a trailing slash, so later segments append as "/name"
                    // and give "c:/foo".
                    if (tmp_path.Contains(":")) // disk letcter
                    {
                        now_path = tmp_path + "/";
                    }
                    else // path like //servername/path
                    {
                        // A first segment without a colon is treated as a server name and rebuilt
                        // with its "//" prefix for the lookups.
                        now_path = "//" + tmp_path;
                    }
                }
            }

            // A fresh struct on each pass keeps a name found for an earlier prefix from carrying
            // over to this one.
            WIN32_FIND_DATA fd1 = new WIN32_FIND_DATA();

            // FindFirstFile treats '*' and '?' as wildcards, so a segment containing them is
            // replaced by the first matching name.
            IntPtr hFind1 = TalvozoConvertPath.FindFirstFile(now_path, ref fd1);
            // The handle is closed at once because only the first match is needed.
            TalvozoConvertPath.FindClose(hFind1);
            string tmp1 = fd1.cFileName;


            // An empty name means the lookup filled nothing in, so the input segment is kept.
            if (tmp1 == "")
            {
                pt.Add(tmp_path);
            }
            else
            {
                pt.Add(tmp1);
            }
        }

        // unc puts back the leading slash lost when "//" was collapsed, so a network path keeps
        // its double slash.
        string return_path = unc + string.Join("/", pt.ToArray());
        DateTime dt2 = DateTime.Now;
        TimeSpan ts = dt2.Subtract(dt1);
        // ts.Milliseconds is only the 0 to 999 millisecond part of the span, not its total length.
        Console.WriteLine("TALVOZO-RealPath-Debug: input {0} output: {1} C# time use {2}ms", filepath, return_path, ts.Milliseconds);
        return return_path;
    }
}
