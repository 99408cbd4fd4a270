// 示例：做 MAXScript 的那一部分，调用 001_part 与 002_jsonMap 的公开方法。
//   print TEXT | vraylog PATH START | server PORT | realpath PATH | json LINE...
using System;
using System.Linq;

static class Program
{
    static int Main(string[] args)
    {
        switch (args.Length > 0 ? args[0] : "")
        {
            case "print":
                return Printer.print(args[1]) ? 0 : 1;
            case "vraylog":
                Console.WriteLine("lines read: " + Printer.getVrayLog(args[1], int.Parse(args[2])));
                return 0;
            case "server":
                Console.WriteLine("received: " + MaxServer.start(args[1]));
                return 0;
            case "realpath":
                // TalvozoConvertPath is internal: MAXScript reaches it by reflection.
                var convert = typeof(Printer).Assembly.GetType("TalvozoConvertPath");
                Console.WriteLine(convert.GetMethod("FindFileInDir").Invoke(null, new object[] { args[1] }));
                return 0;
            case "json":
                jsonMap.maxtojson job = new jsonMap.maxtojson();
                foreach (string line in args.Skip(1))
                    job.jobValue(line);
                Console.WriteLine(job.sendData());
                return 0;
        }
        Console.Error.WriteLine("usage: print TEXT | vraylog PATH START | server PORT | realpath PATH | json LINE...");
        return 2;
    }
}
