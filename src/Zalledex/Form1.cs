/*
 * The main window holds a tree of nested SplitContainers whose leaves are Nav controls, and it
 * keeps a table of saved addresses in urls.xml. The constructor loads that file, or creates it on
 * first run. Load checks the browser emulation registry value, reads the Internet Explorer start
 * page as homepage, and places the first Nav. Splitting a pane either fills a free panel or nests
 * a new container, and AdjustSpace then collapses the empty panels. Menu handlers act on the Nav
 * stored in options.Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Web;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Zalledex {
    public partial class Form1 : Form {
        #region variables

        /// <summary>
        /// Executable file name (product name plus ".exe"), used as the registry value name under
        /// FEATURE_BROWSER_EMULATION; it is static and set by the constructor before any registry
        /// helper reads it.
        /// </summary>
        static string appname;
        public string homepage;
        public static address url_list;

        #endregion

        #region to run only once

        public Form1() {
            InitializeComponent();
            appname = Application.ProductName + ".exe";
            url_list = new address();

            // The path is relative, so it resolves against the current working directory; on first
            // run the empty dataset is written so later runs have a file to read.
            if (!File.Exists("urls.xml")) {
                url_list.WriteXml("urls.xml");
            } else {
                url_list.ReadXml("urls.xml");
            }
        }

        #endregion

        #region run when the app restart

        /// <summary>
        /// The new container goes into the first empty panel of the top splitter. When both top
        /// panels already hold controls, no branch matches and the container stays unattached.
        /// Ticks give it a name that differs between calls.
        /// </summary>
        public void AddChildSplitContainer() {
            SplitContainer child = new SplitContainer();
            child.Name = DateTime.Now.Ticks.ToString();
            child.Dock = DockStyle.Fill;
            child.Orientation = Orientation.Horizontal;
            child.Panel1.Controls.Add(new Nav(homepage));

            if (!this.splitter.Panel1.HasChildren && !this.splitter.Panel2.HasChildren) {
                this.splitter.Panel1.Controls.Add(child);
            } else if (this.splitter.Panel1.HasChildren && !this.splitter.Panel2.HasChildren) {
                this.splitter.Panel2.Controls.Add(child);
            } else if (this.splitter.Panel2.HasChildren && !this.splitter.Panel1.HasChildren) {
                this.splitter.Panel1.Controls.Add(child);
            }

            // The child's Panel2 is empty, so it collapses and its Nav takes the whole area; the
            // top splitter collapses whichever side is still empty.
            AdjustSpace(ref child);
            AdjustSpace(ref this.splitter);
        }

        /// <summary>
        /// Two cases: a free panel in the Nav's container receives a new Nav, and the container is
        /// reoriented and halved; otherwise the Nav's panel is replaced by a nested container
        /// holding the existing Nav in Panel1 and a new Nav in Panel2.
        /// </summary>
        public void AddNavForChildSpliterContainer(Nav active_nav, Orientation desired_orientation) {
            var panel = (SplitterPanel)active_nav.Parent;
            var nav_splitter = (SplitContainer)panel.Parent;
            Rectangle reg;

            if (!IsBothPanelFull(nav_splitter)) {
                if (!nav_splitter.Panel1.HasChildren) {
                    nav_splitter.Panel1.Controls.Add(new Nav());
                } else if (!nav_splitter.Panel2.HasChildren) {
                    nav_splitter.Panel2.Controls.Add(new Nav());
                }

                nav_splitter.Orientation = desired_orientation;
                reg = nav_splitter.ClientRectangle;
                AdjustSplitDistance(desired_orientation, nav_splitter, ref reg);
            } else {
                // The panel is expected to hold only the Nav at index 0; clearing detaches it so
                // it can be re-added to child.Panel1.
                var current_nav = (Nav)panel.Controls[0];
                panel.Controls.Clear();
                SplitContainer child = new SplitContainer();
                child.Orientation = desired_orientation;
                child.Dock = DockStyle.Fill;
                child.Panel1.Controls.Add(current_nav);
                child.Panel2.Controls.Add(new Nav());
                panel.Controls.Add(child);
                // The child fills the panel, so the panel's rectangle gives the split size. For
                // example, an 800-pixel-wide panel split vertically gets a distance of 400.
                reg = panel.ClientRectangle;
                AdjustSplitDistance(desired_orientation, child, ref reg);
            }

            // Recomputing the collapse flags reveals a panel that was collapsed while it was empty
            // and has just received a Nav.
            AdjustSpace(ref nav_splitter);
            UpdateRecursive(ref splitter);
        }

        /// <summary>
        /// Sets target to the sibling panel of the same SplitContainer, or leaves it null when
        /// source is neither of its panels.
        /// </summary>
        public void GetOtherSplitterPanel(SplitterPanel source, out SplitterPanel target) {
            target = null;
            SplitContainer sc = (SplitContainer)source.Parent;

            if (sc.Panel1 == source) {
                target = sc.Panel2;
            } else if (sc.Panel2 == source) {
                target = sc.Panel1;
            }
        }

        /// <summary>
        /// Vertical means side-by-side panes, so the width is halved; otherwise the height is
        /// halved. Any exception from setting SplitterDistance, such as a value outside the allowed
        /// range, is swallowed and the previous distance kept.
        /// </summary>
        void AdjustSplitDistance(Orientation desired_orientation, SplitContainer nav_sc, ref Rectangle reg) {
            try {
                if (desired_orientation == Orientation.Vertical) {
                    nav_sc.SplitterDistance = reg.Width / 2;
                } else {
                    nav_sc.SplitterDistance = reg.Height / 2;
                }
            } catch {
            }
        }

        #endregion

        #region event handlers

        private void Form1_Load(object sender, EventArgs e) {
            CleanUp();
            var em = isEmmulated();

            // The value 10000 is written only when no value for appname exists yet, so an existing
            // setting is never overwritten.
            if (em == null) {
                writeValueForKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", 10000);
            }

            var pg = getValueFromKey(@"Software\Microsoft\Internet Explorer\Main", "Start Page");

            // Without a Start Page value, homepage stays null and is passed to the first Nav as
            // is.
            if (pg != null) {
                homepage = pg.ToString();
            }

            AddChildSplitContainer();
            // The title shows the current time and refreshes only when the application goes idle,
            // not on a fixed interval.
            Application.Idle += new EventHandler(Application_Idle);
        }

        void Application_Idle(object sender, EventArgs e) {
            Text = DateTime.Now.ToString();
        }

        public bool IsBothPanelFull(SplitContainer sc) {
            bool result = false;

            if (sc.Panel1.HasChildren && sc.Panel2.HasChildren) {
                result = true;
            }

            return result;
        }

        #endregion

        #region Event methods

        /// <summary>
        /// Each empty panel is collapsed so its sibling gets the full area; a panel that later
        /// gains a child is shown again on the next call.
        /// </summary>
        public void AdjustSpace(ref SplitContainer sc) {
            sc.Panel1Collapsed = !sc.Panel1.HasChildren;
            sc.Panel2Collapsed = !sc.Panel2.HasChildren;
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Forces a collection, then sets both the maximum and the minimum working set to the
        /// current minimum, which trims the process working set. Failures are ignored, and it is
        /// also called from the timer and from WebPage.
        /// </summary>
        public static void CleanUp() {
            try {
                GC.Collect();
            } catch {
            }

            Process p = null;
            try {
                p = Process.GetCurrentProcess();
                IntPtr i1 = p.MinWorkingSet;
                p.MaxWorkingSet = (IntPtr)i1.ToInt32();
                p.MinWorkingSet = (IntPtr)i1.ToInt32();
            } catch {
            }
        }

        /// <summary>
        /// Returns null when the subkey is missing, because OpenSubKey gives null and the resulting
        /// exception is caught, and also when the named value is absent.
        /// </summary>
        public static object getValueFromKey(string regkey, string key) {
            object value = null;

            try {
                value = Registry.CurrentUser.OpenSubKey(regkey).GetValue(key);
            } catch {
            }

            return value;
        }

        /// <summary>
        /// Creates the subkey under HKEY_CURRENT_USER if needed and stores value under the name
        /// appname; registry errors are ignored.
        /// </summary>
        public static bool writeValueForKey(string regkey, object value) {
            bool result = false;

            try {
                Registry.CurrentUser.CreateSubKey(regkey).SetValue(appname, value);
            } catch {
            }

            return result;
        }

        /// <summary>
        /// Returns null when no emulation value has been stored for this executable.
        /// </summary>
        public static object isEmmulated() {
            return getValueFromKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", appname);
        }

        /// <summary>
        /// Removing the handler before adding it keeps repeated calls from attaching it twice; the
        /// method recurses into every frame, and the inner try keeps one failing frame from
        /// stopping the rest.
        /// </summary>
        public void assign(ref HtmlDocument doc, Nav nav) {
            try {
                doc.Click -= nav.doc_Click;
                doc.Click += nav.doc_Click;

                foreach (HtmlWindow frame in doc.Window.Frames) {
                    try {
                        if (frame.Document != null) {
                            HtmlDocument d = frame.Document;
                            assign(ref d, nav);
                        }
                    } catch {
                    }
                }
            } catch {
            }
        }

        #endregion

        #region ui event handlers

        private void open_other_view_Click(object sender, EventArgs e) {
            open_other_view.Checked = !open_other_view.Checked;
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            About a = new About();
            a.ShowDialog();
        }

        private void timer1_Tick(object sender, EventArgs e) {
            CleanUp();
        }

        private void nonew_Click(object sender, EventArgs e) {
            nonew.Checked = !nonew.Checked;
        }

        /// <summary>
        /// Shared by all ChangeText popups, so a new popup starts at the last zoom; the initial
        /// value is 100.
        /// </summary>
        public static int zoom_value = 100;

        /// <summary>
        /// The popup appears at the bottom-left of the Nav's go item in screen coordinates. The
        /// cursor moves 50 right and 10 down, e.g. (300,200) becomes (350,210), so it lands on the
        /// popup, which closes on mouse leave. Only WebPage tabs get a popup.
        /// </summary>
        private void zoom_MouseHover(object sender, EventArgs e) {
            ChangeText cp;
            var nav = (Nav)options.Tag;
            var p = nav.GetCurrentPage();
            var rect = nav.go.ContentRectangle;
            Point loc = nav.PointToScreen(new Point(rect.Left, rect.Bottom));

            if (p != null && p is WebPage) {
                WebBrowser browser = ((WebPage)p).browser;
                cp = new ChangeText(browser);
                cp.Show();
                cp.Left = loc.X;
                cp.Top = loc.Y;
                Cursor.Position = new Point(loc.X + 50, loc.Y + 10);
            }
        }

        /// <summary>
        /// Rows are looked up by the hash of the address text, or 0 when the text is blank;
        /// Rows.Find needs a primary key on the table. The file is rewritten and the address
        /// cleared only when a row matched.
        /// </summary>
        private void delete_address_Click(object sender, EventArgs e) {
            try {
                var nav = (Nav)this.options.Tag;
                var ha = 0;

                if (nav.address.Text.Trim().Length > 0) {
                    ha = nav.address.Text.GetHashCode();
                }

                var row = url_list.Tables[0].Rows.Find(ha);

                if (row != null) {
                    url_list.Tables[0].Rows.Remove(row);
                    url_list.Tables[0].AcceptChanges();
                    url_list.Tables[0].WriteXml("urls.xml");
                    nav.address.Text = "";
                }
            } catch {
            }
        }

        /// <summary>
        /// Commits pending row changes and saves the table so the address list persists across
        /// runs.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e) {
            url_list.Tables[0].AcceptChanges();
            url_list.Tables[0].WriteXml("urls.xml");
        }

        #endregion

        #region Refresh

        /// <summary>
        /// Depth-first walk that inspects only the first control of each panel: a Nav is refreshed
        /// and a SplitContainer is recursed into. One exception ends the rest of the walk.
        /// </summary>
        public void UpdateRecursive(ref SplitContainer sc) {
            try {
                if (sc.Panel1.HasChildren) {
                    Control c = sc.Panel1.Controls[0];

                    if (c is Nav) {
                        Nav n = (Nav)c;
                        UpdateNav(ref n);
                    } else if (c is SplitContainer) {
                        SplitContainer s = (SplitContainer)c;
                        UpdateRecursive(ref s);
                    }
                }

                if (sc.Panel2.HasChildren) {
                    Control c = sc.Panel2.Controls[0];

                    if (c is Nav) {
                        Nav n = (Nav)c;
                        UpdateNav(ref n);
                    } else if (c is SplitContainer) {
                        SplitContainer s = (SplitContainer)c;
                        UpdateRecursive(ref s);
                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// Only WebPage tabs with a loaded document are touched; the body is scrolled into view
        /// aligned to the top.
        /// </summary>
        public void UpdateNav(ref Nav nav) {
            try {
                TabPage p = nav.GetCurrentPage();

                if (p != null) {
                    WebPage page = null;

                    if (p is WebPage) {
                        page = (WebPage)p;

                        if (page.browser != null && page.browser.Document != null) {
                            page.browser.Document.Body.ScrollIntoView(true);
                        }
                    }
                }
            } catch {
            }
        }

        #endregion
    }
}
