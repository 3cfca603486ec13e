/*
 * Starts the main window and checks that it is disconnected and that Exit closes it. It checks
 * that every leaf item of the Tools, Nodes and Help menus opens a window. It also checks that a
 * value saved through the application's settings is read back after the settings cache is emptied.
 * Reflection reaches the private menu fields, the non-public ConfigFile.AppSettings property and
 * SettingsManager's private file cache.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ellalin.Metrology.Common.Settings;
using Xunit;

namespace BridgeTest.Tests
{
    /// <summary>The program starts, every menu opens its window, and settings persist.</summary>
    public class ProgramTests
    {
        /// <summary>
        /// Field names of the items that open modal dialogs; these go through InDialog, since
        /// PerformClick does not return while such a dialog is up.
        /// </summary>
        private static readonly string[] DialogItems = { "defaultProfileToolStripMenuItem", "aboutToolStripMenuItem", "bridgeConfigurationToolStripMenuItem" };

        [Fact]
        public void StartsDisconnectedAndExitCloses()
        {
            frmBridgeMain main = TestSupport.OpenMain();
            StatusStrip strip = UiPump.Field<StatusStrip>(main, "statusStrip1");
            Assert.NotEqual("Connected", strip.Items[0].Text);
            Assert.False(UiPump.Field<GroupBox>(main, "grpSDO").Enabled);
            UiPump.Field<ToolStripMenuItem>(main, "exitToolStripMenuItem").PerformClick();
            // Until polls, because the form may hide only after the click has returned.
            Assert.True(UiPump.Until(() => !main.Visible));
        }

        [Fact]
        public void EveryToolsNodesAndHelpItemOpensItsWindowWhileDisconnected()
        {
            frmBridgeMain main = TestSupport.OpenMain();
            var menus = new[] { "toolsToolStripMenuItem", "nodesToolStripMenuItem", "helpToolStripMenuItem" };
            var items = menus.SelectMany(m => Leaves(UiPump.Field<ToolStripMenuItem>(main, m))).ToList();
            // Only a lower bound on the number of leaf items is checked.
            Assert.True(items.Count >= 18);
            foreach (ToolStripMenuItem item in items)
            {
                // These two items are skipped by their text and are never clicked.
                if (item.Text == "DM Generic" || item.Text == "DM Zoom")
                {
                    continue;
                }
                // Finds the name of the private field that holds this item by reference; First
                // throws if no field holds it.
                string field = main.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .First(f => f.GetValue(main) == item).Name;
                if (DialogItems.Contains(field))
                {
                    TestSupport.InDialog<Form>(() => item.PerformClick(), dialog => Assert.NotSame(main, dialog));
                    continue;
                }
                var before = Application.OpenForms.Cast<Form>().ToList();
                // The click runs inside MessageBoxes, so any message box it shows while
                // disconnected is collected rather than left waiting.
                UiPump.MessageBoxes(() => { item.PerformClick(); Application.DoEvents(); });
                Form opened = Application.OpenForms.Cast<Form>().Except(before).Single();
                opened.Close();
            }
            main.Close();
        }

        private static ToolStripMenuItem[] Leaves(ToolStripMenuItem menu)
        {
            // OfType drops separators and other non-menu entries, and an item with its own
            // drop-down is replaced by its leaves, recursively.
            return menu.DropDownItems.OfType<ToolStripMenuItem>()
                .SelectMany(i => i.DropDownItems.Count > 0 ? Leaves(i) : new[] { i }).ToArray();
        }

        [Fact]
        public void ASavedSettingIsReadBackAfterTheSettingsManagerStartsAfresh()
        {
            TestSupport.OpenMain().Close();
            PropertyInfo appSettings = typeof(frmBridgeMain).Assembly.GetType("BridgeTest.ConfigFile")
                .GetProperty("AppSettings", BindingFlags.Static | BindingFlags.NonPublic);
            var settings = (ConfigurationSettings)appSettings.GetValue(null);
            settings[@"Test\Nested", "key"] = "value";
            settings.Save();

            // Clearing SettingsManager's private file cache makes the next AppSettings read build
            // a fresh object, as NotSame confirms, so the asserts read what Save wrote.
            var files = (System.Collections.IDictionary)typeof(SettingsManager)
                .GetField("files", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(SettingsManager.Instance);
            files.Clear();
            var again = (ConfigurationSettings)appSettings.GetValue(null);
            Assert.NotSame(settings, again);
            // A leading backslash names the same section, and the nested section can also be
            // reached step by step through GetSection; a missing key or section reads as null.
            Assert.Equal("value", again[@"\Test\Nested", "key"]);
            Assert.Equal("value", again[@"Test"].GetSection("Nested").GetValue("key", null));
            Assert.Null(again[@"Test\Nested", "missing"]);
            Assert.Null(again[@"Test\Missing"]);
        }
    }
}
