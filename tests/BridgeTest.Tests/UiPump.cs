using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BridgeTest.Tests
{
    /// <summary>
    /// Drives shown windows: private controls by reflection, pumping until a result shows, and the
    /// modal message boxes a window opens (under Mono, MessageBox.Show runs its own loop, so they
    /// are read and closed from Application.Idle).
    /// </summary>
    internal static class UiPump
    {
        public static T Field<T>(object owner, string name)
        {
            // A private field of a base class is found on that class.
            Type type = owner.GetType();
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static bool Until(Func<bool> done, int timeoutMs = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < timeoutMs)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>
        /// Runs the action and returns the text of each message box it showed, each closed as
        /// the user would close it.
        /// </summary>
        public static List<string> MessageBoxes(Action action)
        {
            List<string> messages = new List<string>();
            EventHandler closer = (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        messages.Add((string)text.GetValue(f));
                        f.Close();
                    }
                }
            };
            Application.Idle += closer;
            try
            {
                action();
            }
            finally
            {
                Application.Idle -= closer;
            }
            return messages;
        }

        public static string RepoPath(string relative)
        {
            DirectoryInfo dir = new FileInfo(new Uri(typeof(UiPump).Assembly.CodeBase).LocalPath).Directory;
            while (!File.Exists(Path.Combine(dir.FullName, "BridgeTest.csproj")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, relative);
        }
    }
}
