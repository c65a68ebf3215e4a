using System;
using Xunit.Runner.InProc.SystemConsole;

namespace WelveRel.Tests
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int result = ConsoleRunner.Run(args).GetAwaiter().GetResult();
            // As it returns, the runner leaves a delayed check on the thread pool; Mono 6.8 can crash
            // aborting that thread when Main returns, so the process ends here instead.
            Environment.Exit(result);
            return result;
        }
    }
}
