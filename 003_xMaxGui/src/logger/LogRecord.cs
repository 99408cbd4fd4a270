 /*
  * Writes plain-text logs under the user's roaming AppData folder, with one info file and one
  * error file per local day, named year-month-day with month and day not zero-padded. The
  * constructor sets the static logPath and rolls over an oversized info file. The static Write
  * methods only read logPath, so an instance must be created once before any of them is called;
  * otherwise Path.Combine gets null and throws. WriteInfo, WriteHTTPInfo and WriteHTTPError append
  * to the same info file and differ only in the prefix placed before the message.
  */
 using System;

 using System.IO;
 namespace logger
 {
     /// <summary>
     /// Class LogRecord
     /// </summary>
     public class LogRecord
     {
         /// <summary>
         /// Tips，Error记录
         /// </summary>
         public static string logPath;
         public LogRecord()//方法名与类名同名，无返回值！
         {
             // Logs go under the roaming AppData folder in TALVOZO_Plugin, created if missing.
             string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);       
             string mainLogFolderPath = applicationDataPath + "\\TALVOZO_Plugin";
             DirectoryInfo mainLogFolder = new DirectoryInfo(mainLogFolderPath);
             if (!(mainLogFolder.Exists)) mainLogFolder.Create();

             logPath = mainLogFolderPath;
             // The name is built from today's local date, so the file checked here is the same one
             // the write methods use on that day.
             string logFileName = System.DateTime.Now.Year.ToString() + "-" +
                 System.DateTime.Now.Month.ToString() + "-" +
                 System.DateTime.Now.Day.ToString() + "_MaxPluginInfoFile.txt";
             string completeDebugLogFilePath = Path.Combine(logPath, logFileName);
             if (File.Exists(completeDebugLogFilePath))
             {
                 // Rollover happens only here. When today's info file is over 10 * 1024 * 1024 =
                 // 10,485,760 bytes, it is renamed with the current time of day (HH-mm-ss-fff) and
                 // an empty file takes its name. Later writes in the session never check the size,
                 // so the file can grow past that limit until another instance is created.
                 if (new System.IO.FileInfo(completeDebugLogFilePath).Length > 10 * 1024 * 1024)
                 {
                     File.Move(completeDebugLogFilePath, Path.Combine(logPath,
                         System.DateTime.Now.ToString("HH-mm-ss-fff") + "_MaxPluginInfoFile.txt"));
                     File.Create(completeDebugLogFilePath).Dispose();
                 }
             }
             else
             {
                 File.Create(completeDebugLogFilePath).Dispose();
             }
         }
         /// <summary>
         /// 普通log日志记录
         /// </summary>
         /// <param name="inputMessage">要记录的字符串</param>
         public static void WriteInfo(string inputMessage)
         {

             // The file name is rebuilt from the clock on every call, so entries written after
             // midnight go to the next day's file. Opening the StreamWriter in append mode creates
             // that file if it is missing.
             string logFileName = System.DateTime.Now.Year.ToString() + "-" +
               System.DateTime.Now.Month.ToString() + "-" +
               System.DateTime.Now.Day.ToString() + "_MaxPluginInfoFile.txt";
             string completeDebugLogFilePath = Path.Combine(logPath, logFileName);
             using (StreamWriter w = new StreamWriter(completeDebugLogFilePath, true))
             //此处参数true表示追加，false表示覆盖
             {
                 w.BaseStream.Seek(0, SeekOrigin.End);
                 w.Write("\n\rLog Entry : ");
                 w.Write("{0} {1} \n\r", DateTime.Now.ToLongTimeString(),
                     DateTime.Now.ToLongDateString());
                 w.Write(inputMessage + "\n\r");
                 w.Flush();
                 w.Close();//关闭
             }
         }

         public static void WriteHTTPInfo(string inputMessage)
         {
             string logFileName = System.DateTime.Now.Year.ToString() + "-" +
            System.DateTime.Now.Month.ToString() + "-" +
            System.DateTime.Now.Day.ToString() + "_MaxPluginInfoFile.txt";
             string completeDebugLogFilePath = Path.Combine(logPath, logFileName);
             using (StreamWriter w = new StreamWriter(completeDebugLogFilePath, true))
             //此处参数true表示追加，false表示覆盖
             {
                 w.BaseStream.Seek(0, SeekOrigin.End);
                 w.Write("\n\rLog Entry : ");
                 w.Write("{0} {1} \n\r", DateTime.Now.ToLongTimeString(),
                     DateTime.Now.ToLongDateString());
                 w.Write("HTTP INFO: " + inputMessage + "\n\r");
                 w.Flush();
                 w.Close();//关闭
             }
         }
         public static void WriteHTTPError(string inputMessage)
         {
             string logFileName = System.DateTime.Now.Year.ToString() + "-" +
            System.DateTime.Now.Month.ToString() + "-" +
            System.DateTime.Now.Day.ToString() + "_MaxPluginInfoFile.txt";
             string completeDebugLogFilePath = Path.Combine(logPath, logFileName);
             using (StreamWriter w = new StreamWriter(completeDebugLogFilePath, true))
             //此处参数true表示追加，false表示覆盖
             {
                 w.BaseStream.Seek(0, SeekOrigin.End);
                 w.Write("\n\rLog Entry : ");
                 w.Write("{0} {1} \n\r", DateTime.Now.ToLongTimeString(),
                     DateTime.Now.ToLongDateString());
                 w.Write("HTTP ERROR: " + inputMessage + "\n\r");
                 w.Flush();
                 w.Close();//关闭
             }
         }

         /// <summary>
         /// 错误log日志记录
         /// </summary>
         /// <param name="ex">错误异常</param>
         public static void WriteLogTxt(Exception ex)
         {

             // Exceptions go to a separate _PluginErrLog.log file for the day. ex must be non-null
             // and must have been thrown, because StackTrace is null for an exception that was
             // never thrown and Trim on it would then throw.
             string sPath = System.DateTime.Now.Year.ToString() + "-" +
            System.DateTime.Now.Month.ToString() + "-" +
            System.DateTime.Now.Day.ToString() + "_PluginErrLog.log";
             string sFilePath = Path.Combine(logPath, sPath);
             FileInfo finfo = new FileInfo(sFilePath);
             if (!finfo.Exists)
             {
                 FileStream fs = File.Create(sFilePath);//创建错误信息txt
                 fs.Close();//关闭
             }
             // The using block closes the file even when a write throws.
             using (StreamWriter writer = new StreamWriter(sFilePath, true))
             {
                 writer.WriteLine("当前时间：" + DateTime.Now.ToString());
                 writer.WriteLine("异常信息：" + ex.Message);
                 writer.WriteLine("异常对象：" + ex.Source);
                 writer.WriteLine("调用堆栈：\n" + ex.StackTrace.Trim());
                 writer.WriteLine("触发方法：" + ex.TargetSite);
                 writer.WriteLine();
                 writer.Close();
             }
         }
     }
 }
