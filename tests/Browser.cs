/*
 * Provides a shared base fixture for the xUnit test classes. The constructor moves the process
 * into a fresh temp folder and overrides the current user's IE Start Page value. Start then builds
 * and shows the form. The helpers find Nav views, reach toolbar items by name, call protected
 * event raisers by reflection and type addresses; each one that causes UI work ends with Pump.
 * Dispose undoes the folder and registry changes. Parallel test runs are turned off for the
 * assembly because every fixture changes the current directory, an environment variable and the
 * registry.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zalledex.Tests {
    // Starts Zalledex as Program.Main does, on the stand-in web engine (stubs/mono-webkit),
    // in a new working folder (urls.xml) with IE's Start Page set.
    public class Browser : IDisposable {
        protected const string StartPage = "http://start.example/";
        protected Form1 form;
        /// <summary>
        /// A GUID-named folder, so each test starts with no urls.xml left by another.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly string last_folder = Directory.GetCurrentDirectory();
        readonly RegistryKey ie_main = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main");
        /// <summary>
        /// Null when the value did not exist before the test, which tells Dispose to delete it
        /// rather than write it back.
        /// </summary>
        readonly object last_start_page;

        public Browser() {
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
            Directory.CreateDirectory(folder);
            // Makes the relative "urls.xml" used by the form and the tests resolve inside the temp
            // folder.
            Directory.SetCurrentDirectory(folder);
            last_start_page = ie_main.GetValue("Start Page");
            ie_main.SetValue("Start Page", StartPage);
        }

        protected void Start() {
            form = new Form1();
            form.Show();
            Pump();
        }

        protected static void Pump() {
            // Runs a fixed ten passes of the message loop; it does not wait for any condition.
            for (int i = 0; i < 10; i++) {
                Application.DoEvents();
            }
        }

        protected Nav[] Views() {
            return Descendants(form).OfType<Nav>().ToArray();
        }

        static Control[] Descendants(Control c) {
            // Depth-first, each child followed by its own descendants, so views nested in split
            // panels at any depth are found.
            return c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child))).ToArray();
        }

        protected static ToolStripItem Item(Nav nav, string strip, string name) {
            // The strip is found by name among the view's direct children, and the item by name
            // within that strip.
            return ((ToolStrip)nav.Controls[strip]).Items[name];
        }

        protected static void Raise(object target, string on_event, EventArgs e) {
            // The lookup matches the exact runtime type of e, so a MouseEventArgs finds
            // OnMouseClick(MouseEventArgs); NonPublic is included because On* raisers are
            // protected.
            var method = target.GetType().GetMethod(on_event, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { e.GetType() }, null);
            method.Invoke(target, new object[] { e });
            Pump();
        }

        protected static void Enter(Nav nav, string url) {
            nav.address.Text = url;
            // Calls the address box's KeyUp handler directly with Return, as if Enter had been
            // pressed.
            nav.toolStripComboBox1_KeyUp(nav.address, new KeyEventArgs(Keys.Return));
            Pump();
        }

        public void Dispose() {
            if (form != null) {
                form.Dispose();
            }

            // SetValue cannot store null, so a value that was absent is removed instead.
            if (last_start_page == null) {
                ie_main.DeleteValue("Start Page");
            } else {
                ie_main.SetValue("Start Page", last_start_page);
            }

            // The old directory is restored first, so the temp folder is no longer current when it
            // is deleted recursively.
            Directory.SetCurrentDirectory(last_folder);
            Directory.Delete(folder, true);
        }
    }
}
