/*
 * Runs the command named by the first argument and prints its result. File commands go to
 * FileHelper, "date" to ServerTimeHelper, "path" to PathConfig, and "time" to the JustGetTime web
 * service. A missing or unknown command prints usage to standard error and exits with 1, while
 * every handled command exits with 0. Arguments are read by position, so each command needs all of
 * its arguments.
 */
using System;
using System.Threading;
using WelveRel.WebReference;

namespace WelveRel.Example
{
    /// <summary>
    /// 示例：按命令调用一个功能并打印其结果
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // With no arguments the empty string matches no case and falls to the usage message.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "upload":
                    Console.WriteLine(FileHelper.UploadFile(args[1], args[2], args[3]));
                    break;
                case "down":
                    Console.WriteLine(FileHelper.DownFile(args[1], args[2], args[3]));
                    break;
                case "move":
                    Console.WriteLine(FileHelper.MoveObj(args[1], args[2]));
                    break;
                case "del":
                    Console.WriteLine(FileHelper.DelObj(args[1], args[2]));
                    break;
                case "date":
                    Console.WriteLine(ServerTimeHelper.GetDate());
                    break;
                case "path":
                    // Enum.Parse accepts a member name written exactly, case included, or a
                    // number; any other text throws.
                    EFilePathType type = (EFilePathType)Enum.Parse(typeof(EFilePathType), args[1]);
                    Console.WriteLine(PathConfig.GetUploadPath(type, args[2], args[3]));
                    break;
                case "time":
                    using (JustGetTime service = new JustGetTime())
                    using (ManualResetEvent done = new ManualResetEvent(false))
                    {
                        Console.WriteLine(service.GetTime());
                        // The handler is attached before GetTimeAsync starts so the completion
                        // cannot be missed, and it prints the error message in place of a result
                        // when the call failed.
                        service.GetTimeCompleted += (sender, e) =>
                        {
                            Console.WriteLine(e.Error != null ? e.Error.Message : e.Result);
                            done.Set();
                        };
                        service.GetTimeAsync();
                        // Blocks until the handler signals, so the service and the event are
                        // disposed only after the callback has run.
                        done.WaitOne();
                    }
                    break;
                default:
                    Console.Error.WriteLine("usage: upload <类型> <localPath> <serverPath> | down <类型> <serverPath> <localDir> | move <oldFile> <newFile> | del <类型> <serverFilePath> | date | path <EFilePathType> <remotePath> <fileName> | time");
                    return 1;
            }
            return 0;
        }
    }
}
