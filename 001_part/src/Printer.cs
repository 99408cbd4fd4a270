/*
 * Writes text lines to standard output and serves one local HTTP request. Each line goes out
 * twice: first through a native write function declared in XRSTDIO, then through Console. A
 * failure on the native path is ignored, so Console output still happens. getVrayLog reads a log
 * file line by line and prints only the lines from a given position onward. MaxServer.start blocks
 * until one request arrives, replies with fixed text, and returns the URL-decoded request body.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Net;
using System.Web;


public static class NativeStdout
{
    public static void WriteToStdout(string str)
    {
        // CRLF is appended so each call emits one whole line; ASCII encoding turns any non-ASCII
        // character into '?'.
        str += "\r\n";
        byte[] contents = System.Text.Encoding.ASCII.GetBytes(str);
        // The byte count is passed as a pointer-sized value to match the native signature.
        XRSTDIO.xrfwrite_stdout(contents, (IntPtr)contents.Length);
    }
}


public class Printer
{
    public static bool print(string text)
    {
        // If the native call throws, for example because the library cannot be loaded, the
        // exception is dropped and the text is still written to Console below.
        try
        {
            NativeStdout.WriteToStdout(text);
        }
        catch (Exception)
        {
            
        }
		Console.Out.WriteLine(text);
        Console.Out.Flush();
		return true;
    }

    public static int getVrayLog(string path, int startPos)
    {
        int count = 0;
        try
        {
            // FileShare.ReadWrite allows the file to be opened while another process still has it
            // open for writing.
            FileStream f = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader m_streamReader = new StreamReader(f, Encoding.Default);
            string line;
            while ((line = m_streamReader.ReadLine()) != null)
            {
                count++;
                if (count >= startPos)
                {
					try
					{
						NativeStdout.WriteToStdout(line);
					}
					catch (Exception)
					{
						
					}
					Console.Out.WriteLine(line);
					Console.Out.Flush();
                }
            }
            m_streamReader.Close();
            f.Close();
        }
        catch (Exception e)
        {
            Console.WriteLine("The   process   failed:   {0}", e.ToString());
            Console.Out.Flush();
        }
        return count;
    }
}

public class MaxServer
{
    static HttpListener httpobj;
    public static string start(string port)
    {
        httpobj = new HttpListener();
        httpobj.Prefixes.Add("http://localhost:"+ port +"/");//设置端口号
        httpobj.Prefixes.Add("http://127.0.0.1:"+ port +"/");
        httpobj.Start();//开始监听端口，接收客户端请求
        // Blocks until one request arrives; only this single request is handled.
        HttpListenerContext context = httpobj.GetContext();//获取客户端请求
		string userStr = "";
        
        HttpListenerRequest request = context.Request;

        HttpListenerResponse response = context.Response;

        using (StreamReader sr = new StreamReader(request.InputStream, Encoding.UTF8))
        {
            string requestStr = sr.ReadToEnd();
            // The whole body is decoded at once, so '+' becomes a space and %XX sequences become
            // characters.
            userStr = HttpUtility.UrlDecode(requestStr);
            
        }


        context.Response.ContentType = "text/plain;charset=UTF-8";//告诉客户端返回的ContentType类型为纯文本格式，编码为UTF-8
        context.Response.AddHeader("Content-type", "text/plain");//添加响应头信息
        context.Response.ContentEncoding = Encoding.UTF8;
        string returnObj = "replay";//定义返回客户端的信息
        byte[] returnByteArr = Encoding.UTF8.GetBytes(returnObj);//设置客户端返回信息的编码
        using (Stream stream = response.OutputStream)
        {
            stream.Write(returnByteArr, 0, returnByteArr.Length);//把处理信息返回到客户端
        }
        // The listener is closed after the one reply, so every call starts listening afresh.
        httpobj.Close();//关闭连接
        return userStr;
    }
}


internal static class XRSTDIO
{
    [DllImport("xrstdio.dlr", SetLastError = true)]
    public static extern IntPtr xrfwrite_stdout(byte[] buffer, IntPtr count);
}
