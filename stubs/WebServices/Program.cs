// Stand-in for the program's web services (update and activation) as a program of its own: serves both on
// 127.0.0.1:8731, the clients' default address, until it is stopped (Ctrl+C, or kill). Update answers the version
// given as the first argument, else the version of the App.exe the build puts in bin/Debug/net48 of the repository;
// activation always refuses.
using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace StandIns.WebServices
{
    internal static class Program
    {
        private const int Port = 8731;

        private static void Main(string[] args)
        {
            string app = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../bin/Debug/net48/App.exe");
            string version = args.Length > 0 ? args[0] : AssemblyName.GetAssemblyName(app).Version.ToString();
            using (new UpdateServiceStandIn(version, Port))
            using (new ActivationServiceStandIn(Port))
            {
                Console.WriteLine("update (version " + version + ") and activation stand-ins on 127.0.0.1:" + Port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
