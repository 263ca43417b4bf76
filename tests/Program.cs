using System;
using System.Reflection;

namespace HalfLife.Tests
{
    // Runs the tests in this process's own main thread, so that Application.StartupPath is this
    // folder (where mst/ lies) and the forms live on one thread.
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string[] runnerArgs = new string[args.Length + 4];
            runnerArgs[0] = Assembly.GetExecutingAssembly().Location;
            runnerArgs[1] = "-nothread";
            runnerArgs[2] = "-domain:None";
            runnerArgs[3] = "-noresult";
            args.CopyTo(runnerArgs, 4);
            return NUnit.ConsoleRunner.Runner.Main(runnerArgs);
        }
    }
}
