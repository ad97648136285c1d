using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using App.Monitoring;

namespace App.Tests.MainWindow
{
    /// <summary>
    /// The main window as the program starts it (Program.CreateMainForm), shown and pumped on the test's thread. The
    /// modal boxes the program opens on its way (the missing file-filter warning, the engine and association prompts)
    /// are answered with their default button and their captions/texts recorded, so a test sees them and never waits.
    /// </summary>
    internal sealed class MainWindowHost : IDisposable
    {
        public readonly MainForm Form;
        public readonly List<string> Dialogs = new List<string>();
        private readonly Timer dialogCloser = new Timer { Interval = 50 };

        public MainWindowHost(bool show = true)
        {
            // The first box (no file filter) comes from the constructor, so the closer runs before it.
            dialogCloser.Tick += (s, e) => AnswerDialogs();
            dialogCloser.Start();
            // A window starts in a process whose shut-down flag is clear; an earlier test's window set it on closing.
            // (IsLocked only ends the window's loops; the licence check is activationChecked, which stays untouched.)
            MainForm.IsLocked = false;
            ForgetProcessState();
            Form = new MainForm();
            Form.startupArgs = new string[0];
            if (show)
            {
                Form.Show();
                Pump(500);
            }
        }

        /// <summary>Runs the window's message loop for the given time.</summary>
        public void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Pumps until the condition holds or ten seconds pass; returns the condition.</summary>
        public bool PumpUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return done();
        }

        private void AnswerDialogs()
        {
            foreach (Form open in new List<Form>(Application.OpenForms.Cast()))
            {
                if (open == Form || !open.Modal)
                    continue;
                Dialogs.Add(open.GetType().Name + ":" + open.Text);
                open.Close();
            }
        }

        public T Get<T>(string field)
        {
            return (T)typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            foreach (MethodInfo m in typeof(MainForm).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                if (m.Name == method && m.GetParameters().Length == args.Length)
                    return m.Invoke(Form, args);
            }
            throw new MissingMethodException(typeof(MainForm).Name, method);
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
            {
                Form.Close();
                Pump(200);
                Form.Dispose();
            }
            dialogCloser.Stop();
            dialogCloser.Dispose();
            ForgetProcessState();
        }

        /// <summary>
        /// The process-wide objects a window registers with stay behind it: the file filter is looked for anew by the
        /// next window (a disabled one is handed out as null), the next window gets an update checker of its own (the
        /// old one, whose periodic check stops, would call into the closed window) and a download queue of its own (the
        /// old one reports to the closed window's list), and the window reference the engine reads is dropped. Each
        /// window here starts and ends with it, as a run of the program would.
        /// </summary>
        public static void ForgetProcessState()
        {
            typeof(FileShield.FilterHost).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            FieldInfo checker = typeof(SelfUpdate.UpdateChecker).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic);
            var old = (SelfUpdate.UpdateChecker)checker.GetValue(null);
            if (old != null)
                old.Enabled = false;
            checker.SetValue(null, null);
            SharedUiState.DialogText.aIyAHdCnyk = null;
            typeof(DownloadManager.DownloadQueue).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }
    }

    internal static class FormCollectionExtensions
    {
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms)
                yield return form;
        }
    }
}
