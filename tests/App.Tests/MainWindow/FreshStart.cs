using System;
using System.Reflection;

namespace App.Tests.MainWindow
{
    /// <summary>
    /// Runs a test body as a fresh start of the program: in an application domain of its own, so the
    /// statics a closed main window leaves behind (it sets MainForm.IsLocked on closing, which ends the
    /// playlist worker and refuses new media for the rest of the process) start as a new process has them.
    /// </summary>
    internal static class FreshStart
    {
        public static void Run(Type type, string method)
        {
            AppDomainSetup setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile,
            };
            AppDomain domain = AppDomain.CreateDomain(type.Name + "." + method, null, setup);
            string failure;
            try
            {
                Runner runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
                failure = runner.Run(type.AssemblyQualifiedName, method);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
            if (failure != null)
            {
                throw new Xunit.Sdk.XunitException(failure);
            }
        }

        private sealed class Runner : MarshalByRefObject
        {
            public string Run(string type, string method)
            {
                try
                {
                    Type.GetType(type, true).GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
                    return null;
                }
                catch (TargetInvocationException e)
                {
                    return e.InnerException.ToString();
                }
            }
        }
    }
}
