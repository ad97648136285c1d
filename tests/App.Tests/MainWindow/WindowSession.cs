using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace App.Tests.MainWindow
{
    /// <summary>
    /// One main window per test, as one run of the program has it: the process-wide state a window leaves behind
    /// (the file filter it found missing and disabled, the update checker that still reports to it, the download
    /// queue that reports to its list, the settings it saved under the program's registry key) is put back
    /// afterwards, so the next test (a window's or the engine's) starts as it would without it.
    /// </summary>
    internal static class WindowSession
    {
        public static void Run(Action<MainWindowHost> job, bool show = true)
        {
            string keyName = Resources2.ResourceStrings.GetString2(94368);
            Dictionary<string, object> saved = ReadKey(keyName);
            FieldInfo queue = typeof(DownloadManager.DownloadQueue).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic);
            FieldInfo queueManager = typeof(DownloadManager.DownloadQueue).GetField("manager", BindingFlags.Static | BindingFlags.NonPublic);
            object engineQueue = queue.GetValue(null), engineManager = queueManager.GetValue(null);
            try
            {
                using (var host = new MainWindowHost(show))
                    job(host);
            }
            finally
            {
                queue.SetValue(null, engineQueue);
                queueManager.SetValue(null, engineManager);
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName))
                {
                    foreach (string name in key.GetValueNames().Where(n => !saved.ContainsKey(n)))
                        key.DeleteValue(name, false);
                    foreach (KeyValuePair<string, object> value in saved)
                        key.SetValue(value.Key, value.Value);
                    SettingsStore.Load(Configuration2.AppSettings.Load(), key);
                }
            }
        }

        private static Dictionary<string, object> ReadKey(string keyName)
        {
            var values = new Dictionary<string, object>();
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyName))
            {
                if (key != null)
                {
                    foreach (string name in key.GetValueNames())
                        values[name] = key.GetValue(name);
                }
            }
            return values;
        }

        /// <summary>
        /// Opens a box from the window the way a user does and answers it with <paramref name="answer"/>; other boxes
        /// that come up meanwhile are closed and recorded as the host does (its own closer, which would cancel this
        /// box too, is held meanwhile); a box already open (the one a box opened from) is left to its own answer.
        /// </summary>
        public static void WithBoxAnswered<T>(MainWindowHost host, Action<T> answer, Action open) where T : Form
        {
            WithBoxAnswered(host, f => f is T, f => answer((T)f), open);
        }

        /// <summary>As above, for the first box that <paramref name="which"/> picks.</summary>
        public static void WithBoxAnswered(MainWindowHost host, Func<Form, bool> which, Action<Form> answer, Action open)
        {
            Timer closer = (Timer)typeof(MainWindowHost).GetField("dialogCloser", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(host);
            closer.Stop();
            List<Form> before = Application.OpenForms.Cast().ToList();
            bool answered = false;
            var answerer = new Timer { Interval = 50 };
            answerer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast().Where(f => f.Modal && !before.Contains(f)).ToList())
                {
                    if (!answered && which(box))
                    {
                        answered = true;
                        answer(box);
                    }
                    else
                    {
                        host.Dialogs.Add(box.GetType().Name + ":" + box.Text);
                        box.Close();
                    }
                }
            };
            answerer.Start();
            try
            {
                open();
            }
            finally
            {
                answerer.Stop();
                answerer.Dispose();
                closer.Start();
            }
        }

        /// <summary>A message box (the program's MessageBox.Show).</summary>
        public static bool IsMessageBox(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        /// <summary>The buttons of a message box.</summary>
        public static MessageBoxButtons ButtonsOf(Form messageBox)
        {
            return (MessageBoxButtons)messageBox.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(messageBox);
        }
    }
}
