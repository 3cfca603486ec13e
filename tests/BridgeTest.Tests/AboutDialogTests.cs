/*
 * Drives the About dialog on screen through its private controls. One test checks the version
 * boxes against the entry assembly, the assembly list row for the program and the text that Copy
 * puts on the clipboard. The other puts a shell script named winmsd.exe first on the PATH, clicks
 * System Info and waits for that script's output file. It then removes the script and expects
 * exactly one message box. Both tests rely on UiPump's Field, Until and MessageBoxes helpers.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static BridgeTest.Tests.UiPump;

namespace BridgeTest.Tests
{
    public class AboutDialogTests
    {
        [Fact]
        public void About_ShowsVersionAndLoadedAssemblies_AndCopyPutsTheListOnTheClipboard()
        {
            using (AboutBridgeTestDialog dialog = new AboutBridgeTestDialog())
            {
                dialog.Show();
                // The version shown is the running program's (here the test host's).
                Version entry = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
                Assert.Equal(entry.Major + "." + entry.Minor + "." + entry.Build, Field<TextBox>(dialog, "txtVersion").Text);
                Assert.Equal(entry.Revision.ToString(), Field<TextBox>(dialog, "txtBuild").Text);
                Assert.False(string.IsNullOrEmpty(Field<Label>(dialog, "label1").Text));

                Assembly app = typeof(AboutBridgeTestDialog).Assembly;
                // Single fails if the list has no row named BridgeTest, or more than one; sub-item
                // 1 holds the version and sub-item 2 the file location.
                ListViewItem item = Field<ListView>(dialog, "lsvAssemblies").Items.Cast<ListViewItem>().Single(i => i.Text == "BridgeTest");
                Assert.Equal(app.GetName().Version.ToString(), item.SubItems[1].Text);
                Assert.Equal(app.Location, item.SubItems[2].Text);

                // Clearing first lets the wait below tell the dialog's copy apart from leftover
                // clipboard text.
                Clipboard.Clear();
                Field<Button>(dialog, "btnCopy").PerformClick();
                string copied = null;
                // The clipboard may fill after the click returns, so Until polls; the assignment
                // inside the lambda keeps the last text read for the checks that follow.
                Assert.True(Until(() => (copied = Clipboard.GetText()).Length > 0));
                Assert.Contains("BridgeTest " + app.GetName().Version + " " + app.Location + Environment.NewLine, copied);
                Assert.Contains("System.Windows.Forms ", copied);
            }
        }

        [Fact]
        public void SystemInfo_StartsWinmsdFromThePath()
        {
            // A winmsd.exe first on the PATH that runs the stand-in with its output to a file.
            string dir = Path.Combine(Path.GetTempPath(), "bridgetest-winmsd-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string output = Path.Combine(dir, "out.txt");
            string script = Path.Combine(dir, "winmsd.exe");
            // The script writes to a .part file and renames it only on success, so out.txt exists
            // only once the run has finished, which is what the wait below relies on.
            File.WriteAllText(script, "#!/bin/sh\n\"" + RepoPath("stubs/winmsd.exe") + "\" > \"" + output + ".part\" && mv \"" + output + ".part\" \"" + output + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The ':' separator and the chmod above make this test depend on a Unix-like host.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                using (AboutBridgeTestDialog dialog = new AboutBridgeTestDialog())
                {
                    dialog.Show();
                    Field<Button>(dialog, "btnSystemInfo").PerformClick();
                    // Allows up to 10000 ms for the started process to produce its output.
                    Assert.True(Until(() => File.Exists(output), 10000));

                    // Without winmsd.exe on the PATH, the click says so.
                    File.Delete(script);
                    // PATH is narrowed to the now empty folder so that no other winmsd.exe can be
                    // found.
                    Environment.SetEnvironmentVariable("PATH", dir);
                    Assert.Single(MessageBoxes(() => Field<Button>(dialog, "btnSystemInfo").PerformClick()));
                }
            }
            finally
            {
                // Restores PATH and removes the folder even when an assertion fails, since later
                // tests share the process environment.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }
    }
}
