/*
 * A browser tab page whose WebBrowser fills the page, with scroll bars enabled and script errors
 * suppressed. Go navigates back or forward depending on the sender's name. Disposal tears the
 * browser down step by step and releases the underlying COM object before the base disposal and a
 * working-set trim.
 */
using System;
using System.Windows.Forms;

namespace Zalledex {

    public class WebPage : TabPage {

        public WebBrowser browser;

        public WebPage() {
            browser = new WebBrowser();
            browser.ScrollBarsEnabled = true;
            browser.ScriptErrorsSuppressed = true;
            browser.Dock = DockStyle.Fill;
            Controls.Add(browser);
            ImageIndex = 4;
            Form1.CleanUp();
        }

        /// <summary>
        /// Any button not named "back" navigates forward.
        /// </summary>
        public void Go(object sender, EventArgs e) {
            ToolStripButton t = (ToolStripButton)sender;

            if (t.Name == "back") {
                browser.GoBack();
            } else {
                browser.GoForward();
            }
        }

        /// <summary>
        /// Exceptions raised while destroying the window handle are ignored.
        /// </summary>
        protected override void DestroyHandle() {
            try {
                base.DestroyHandle();
            } catch {
            }
        }

        /// <summary>
        /// The ActiveX reference is taken before the managed browser is disposed so it can still be
        /// released afterwards. Each step has its own try, so one failure does not skip the later
        /// steps.
        /// </summary>
        protected override void Dispose(bool disposing) {
            try {
                Controls.Clear();

                if (browser != null) {
                    SHDocVw.WebBrowser wb = null;
                    browser.Stop();

                    try {
                        wb = (SHDocVw.WebBrowser)browser.ActiveXInstance;
                    } catch {
                    }

                    try {
                        browser.DocumentStream.Close();
                        browser.DocumentStream.Dispose();
                    } catch {
                    }

                    try {
                        browser.Controls.Clear();
                    } catch {
                    }

                    try {
                        browser.Dispose();
                    } catch {
                    }

                    try {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(wb);
                        wb = null;
                    } catch {
                    }
                }
            } catch {
            }

            // The base is disposed with true whatever the disposing argument was.
            base.Dispose(true);
            Form1.CleanUp();
        }
    }
}
