/*
 * Hosts one browsing view: a toolbar with back, forward, home, close, options and split buttons,
 * an address combo bound to the shared Form1.url_list table, a status label, and a TabControl of
 * WebPage tabs. Requests from the address box, home button, dropdown and constructor all go
 * through Navigating, which reuses the selected tab or creates one when there are none. A browser
 * Tag of 1 marks navigations whose final URL browser_DocumentCompleted adds to the shared table.
 * Clicks inside a loaded page can be sent to the Nav in the other splitter panel, with
 * link_clicked cancelling the click's own navigation here, while split, close and layout work is
 * handed to the Form1 found in Nav_Load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;
using SHDocVw;
using WebBrowser = System.Windows.Forms.WebBrowser;


namespace Zalledex
{
    public partial class Nav : UserControl
    {
        /// <summary>
        /// Set from TopLevelControl in Nav_Load and null before that, so every handler that uses it
        /// depends on Load having run.
        /// </summary>
        Form1 form1;
        /// <summary>
        /// Set by doc_Click when a clicked link was handed to the other view; the next Navigating
        /// event of a browser here is then cancelled and the flag cleared.
        /// </summary>
        public bool link_clicked;
        
        /// <summary>
        /// Creates a view with no tabs, so its first navigation creates a WebPage; GetNav uses this
        /// form to fill an empty panel.
        /// </summary>
        public Nav()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            AssignAddressDataSource();
        }

        void AssignAddressDataSource()
        {
            // Binding to the static table means every Nav shows the same URL history, and
            // Form1.url_list must be loaded before any Nav is constructed.
            address.ComboBox.DataSource = Form1.url_list.Tables[0];
            address.ComboBox.DisplayMember = "url";
        }
        
        public Nav(string str)
        {
            InitializeComponent();
            
            Dock = DockStyle.Fill;
            AssignAddressDataSource();

            // No tabs exist yet, so this always reaches CreateWebPage, with the URL marked for
            // recording.
            Navigating(ref str, true);
        }
        
        /// <summary>
        /// Navigates without marking the browser, so the resulting URL is not added to the shared
        /// table; used for links forwarded from another view and for dropdown picks.
        /// </summary>
        public void GoHome(string str)
        {
            Navigating(ref str, false);
        }

        public void toolStripComboBox1_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter starts navigation; the trimmed text is marked for recording.
            if (e.KeyCode == Keys.Return)
            {
                string entered_address = address.Text.Trim();
                Navigating(ref entered_address, true);
            }
        }

        /// <summary>
        /// Addresses of three characters or fewer are ignored, e.g. "a.b" is dropped while "a.bc"
        /// loads. With a selected tab the URL loads only if that tab is a WebPage; with no tabs a
        /// new WebPage is created. address_flag becomes browser.Tag, which
        /// browser_DocumentCompleted reads.
        /// </summary>
        void Navigating(ref string entered_address, bool address_flag)
        {
            if (entered_address.Length > 3)
            {

                TabPage tp = GetCurrentPage();

                if (tp != null)
                {
                    if (tp is WebPage)
                    {
                        WebPage currentpage = (WebPage)tp;
                        try
                        {
                            // Cleared so a cancel left over from an earlier link click can't
                            // swallow this navigation.
                            link_clicked = false;

                            if (address_flag)
                            {
                                currentpage.browser.Tag = 1;
                            }
                            else
                            {
                                currentpage.browser.Tag = null;
                            }

                            currentpage.browser.Navigate(entered_address);
                        }
                        catch { }
                    }
                }
                else
                {
                    CreateWebPage(ref entered_address, address_flag);
                }
            }
        }

        /// <summary>
        /// Cancels exactly one navigation after doc_Click forwarded a link, so the page clicked
        /// here stays put while the other view loads the target.
        /// </summary>
        void browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            
            if (link_clicked)
            {
                e.Cancel = true;
                link_clicked = false;
            }
        }

        /// <summary>
        /// Handles pop-up requests from the ActiveX browser. Every new window is cancelled; when
        /// the nonew option is unchecked the URL loads in the selected tab instead, unless it is
        /// about:blank.
        /// </summary>
        void WB_NewWindow3(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl)
        {
            if (form1.nonew.Checked)
            {
                Cancel = true;
                return;
            }

            Cancel = true;
            TabPage tp = GetCurrentPage();

            try
            {
                if (tp is WebPage)
                {
                    WebPage currentpage = (WebPage)tp;
                    if (bstrUrl != "about:blank")
                    {
                        currentpage.browser.Navigate(bstrUrl);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Follows whichever browser raised the event; an exception, such as a sender that is not a
        /// WebBrowser, is swallowed.
        /// </summary>
        public void browser_CanGoForwardChanged(object sender, EventArgs e)
        {
            try
            {
                WebBrowser webBrowser = (WebBrowser)sender;
                forward.Enabled = webBrowser.CanGoForward;
            }
            catch { }
        }

        public void browser_CanGoBackChanged(object sender, EventArgs e)
        {
            try
            {
                WebBrowser webBrowser = (WebBrowser)sender;
                back.Enabled = webBrowser.CanGoBack;
            }
            catch { }
        }

        /// <summary>
        /// When Form1's open_other_view option is checked, turns a click on a page element into a
        /// URL and opens it in the Nav of the other splitter panel; otherwise link_clicked is
        /// cleared. Any exception is swallowed.
        /// </summary>
        public void doc_Click(object sender, HtmlElementEventArgs e)
        {
            try
            {
                HtmlElement elem;
                HtmlDocument doc = (HtmlDocument)sender;
                
                string filter_tags = "HTML BODY FORM";

                elem = doc.GetElementFromPoint(e.ClientMousePosition);
                if (elem != null)
                {
                    // Padding with spaces gives a whole-word, case-insensitive test: "body"
                    // matches " BODY " and is skipped, while "B" is not found in " HTML BODY FORM
                    // " and goes on.
                    if ((" " + filter_tags + " ").IndexOf(" " + elem.TagName + " ", StringComparison.InvariantCultureIgnoreCase) < 0)
                    {
                        if (form1.open_other_view.Checked)
                        {
                            string innerText = elem.GetAttribute("href");
                            // When the element has no href of its own, such as an image inside a
                            // link, up to four ancestors are checked for an A tag that carries
                            // one.
                            if (innerText.Length == 0)
                            {
                                HtmlElement parent = elem.Parent;
                                for (int i = 0; i < 4 && parent != null; i++)
                                {
                                    if (parent.TagName == "A")
                                    {
                                        innerText = parent.GetAttribute("href");
                                        if (innerText.Length > 0)
                                        { break; }
                                        continue;
                                    }
                                    parent = parent.Parent;
                                }
                            }

                            // Links of three characters or fewer and javascript: links are not
                            // forwarded.
                            if (innerText.Length > 3 && !innerText.StartsWith("javascript:", StringComparison.InvariantCultureIgnoreCase))
                            {
                                innerText = System.Web.HttpUtility.UrlDecode(innerText);

                                string prefix = "";
                                string[] separatprefix = { "http://", "https://" };
                                string[] sep3 = { "&ei=" };
                                string[] addresstext = null;
                                foreach (string sep in separatprefix)
                                {
                                    addresstext = innerText.Split(separatprefix, StringSplitOptions.RemoveEmptyEntries);
                                    if (addresstext.Length > 0 && innerText.EndsWith(sep + addresstext[addresstext.Length - 1]))
                                    {
                                        prefix = sep;
                                        break;
                                    }
                                }

                                if (addresstext != null && addresstext.Length > 0)
                                {
                                    // Keeps the text after the last scheme; with no scheme the
                                    // single piece is the whole string, which stays unchanged.
                                    innerText = addresstext[addresstext.Length - 1];
                                }

                                // On google.com pages, trailing parameters are cut:
                                // "example.org/a&ei=xyz" becomes "example.org/a", and the same is
                                // done at "&cid=".
                                if (doc.Url != null && doc.Url.Host.Contains(".google.com"))
                                {
                                    addresstext = null;
                                    addresstext = innerText.Split(sep3, StringSplitOptions.RemoveEmptyEntries);
                                    if (addresstext.Length > 0)
                                    {
                                        innerText = addresstext[0];
                                    }

                                    addresstext = null;
                                    string[] sep = { "&cid=" };
                                    addresstext = innerText.Split(sep, StringSplitOptions.RemoveEmptyEntries);
                                    if (addresstext.Length > 0)
                                    {
                                        innerText = addresstext[0];
                                    }
                                }

                                if (innerText.StartsWith("//"))
                                {
                                    innerText = innerText.Substring(2);
                                }
                                else if (innerText.StartsWith("/"))
                                {
                                    innerText = doc.Url.Host + innerText;
                                }
                                else if (!(innerText.StartsWith("ftp://", StringComparison.InvariantCultureIgnoreCase) ||
                                    innerText.StartsWith("mailto:", StringComparison.InvariantCultureIgnoreCase) ||
                                    innerText.StartsWith("telnet:", StringComparison.InvariantCultureIgnoreCase) ||
                                    innerText.StartsWith("news:", StringComparison.InvariantCultureIgnoreCase) ||
                                    innerText.StartsWith("nntp:", StringComparison.InvariantCultureIgnoreCase) ||
                                    innerText.StartsWith("file:", StringComparison.InvariantCultureIgnoreCase)))
                                {
                                    if (prefix.Length > 0)
                                    {
                                        innerText = prefix + innerText;
                                    }
                                    else
                                    {
                                        innerText = "http://" + innerText;
                                    }
                                }

                                link_clicked = false;
                                {
                                    // Assumes this Nav sits directly in a SplitterPanel; otherwise
                                    // the cast throws and the click is ignored.
                                    SplitterPanel panel = (SplitterPanel)Parent;

                                    SplitterPanel other_panel;                 
                                    form1.GetOtherSplitterPanel(panel, out other_panel);

                                    Nav nav;
                                    // May create a Nav in an empty other panel; when nav stays
                                    // null nothing is forwarded and this page navigates as usual.
                                    GetNav(other_panel, out nav);

                                    if (nav != null)
                                    {
                                        // Set before GoHome so browser_Navigating cancels the
                                        // click's own navigation in this view.
                                        link_clicked = true;
                                        nav.GoHome(innerText);
                                    }
                                }
                            }
                        }
                        else
                        {
                            link_clicked = false;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Finds the Nav that receives forwarded links, creating one where a slot is free. A direct
        /// Nav child is returned; for a SplitContainer child, a new Nav fills whichever single
        /// panel is empty; when Form1.IsBothPanelFull reports both full, it looks into Panel1 and
        /// then into the first filled panel of a nested container. In every other case nav stays
        /// null.
        /// </summary>
        void GetNav(SplitterPanel other_panel, out Nav nav)
        {
            nav = null;
            if (other_panel != null)
            {
                if (other_panel.HasChildren)
                {
                    Control ctl = other_panel.Controls[0];

                    if (ctl is Nav)
                    {
                        nav = (Nav)ctl;
                        return;
                    }

                    if (ctl is SplitContainer)
                    {
                        nav = null;

                        SplitContainer sc = (SplitContainer)ctl;

                        if (sc.Panel1.HasChildren && !sc.Panel2.HasChildren)
                        {
                            nav = new Nav();
                            sc.Panel2.Controls.Add(nav);
                            form1.AdjustSpace(ref sc);
                            return;
                        }

                        if (sc.Panel2.HasChildren && !sc.Panel1.HasChildren)
                        {
                            nav = new Nav();
                            sc.Panel1.Controls.Add(nav);
                            form1.AdjustSpace(ref sc);
                            return;
                        }

                        //other_panel.Controls[0] = sc  hence sc.Panel1.Controls[0]
                        if (form1.IsBothPanelFull(sc))
                        {
                            Control child = sc.Panel1.Controls[0];
                            if (child is Nav)
                            {
                                nav = (Nav)child;
                                return;
                            }

                            if (child is SplitContainer)
                            {
                                sc = (SplitContainer)child;

                                Control child_child = null;
                                if (sc.Panel1.HasChildren)
                                {
                                    child_child = sc.Panel1.Controls[0];
                                }
                                else if (sc.Panel2.HasChildren)
                                {
                                    child_child = sc.Panel2.Controls[0];
                                }

                                if (child_child != null && child_child is Nav)
                                {
                                    nav = (Nav)child_child;
                                    return;
                                }
                            }
                        }

                    }
                }
                else
                {
                    // An empty panel is taken to belong to a SplitContainer; a new Nav fills it
                    // and Form1 re-adjusts that container's space.
                    SplitContainer sc = (SplitContainer)other_panel.Parent;
                    nav = new Nav();
                    other_panel.Controls.Add(nav);

                    form1.AdjustSpace(ref sc);
                }
            }
        }
        

        /// <summary>
        /// Runs for each completed document: the tab caption becomes the host, a Tag-marked
        /// navigation is recorded in the shared table, the document goes to form1.assign with this
        /// Nav, and the whole splitter tree is refreshed.
        /// </summary>
        void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser browser = null;
            try
            {
                browser = (WebBrowser)sender;
                WebPage tp = (WebPage)browser.Parent;                
                tp.Text = browser.Url.Host;

                if (browser.Tag != null)
                {
                    string s = browser.Url.ToString();
                    // Recording stops once the combo lists 100 entries.
                    if(address.ComboBox.Items.Count < 100)
                    {
                        if(!address.ComboBox.Items.Contains(s))
                        {

                            DataRow row = null;
                            // Rows are looked up by the URL's string hash and added as (hash,
                            // url), so a URL already in the table is not added again.
                            row = Form1.url_list.Tables[0].Rows.Find(s.GetHashCode());
                            if (row == null)
                            {
                                Form1.url_list.Tables[0].Rows.Add(s.GetHashCode(), s);
                            }

                            address.Text = s;
                        }
                    }

                    // Cleared after the first completion, so later DocumentCompleted events of
                    // this browser are not recorded.
                    browser.Tag = null;
                }
                
                
            }
            catch { }

            try
            {
                if (browser.Document != null)
                {
                    HtmlDocument doc = browser.Document;
                    form1.assign(ref doc, this);
                }
            }
            catch { }
            
            SplitContainer top = form1.splitter;
            form1.UpdateRecursive(ref top);
        }

        
        /// <summary>
        /// Returns the selected tab, or null when the view has no tabs; Navigating treats null as a
        /// request to create a page.
        /// </summary>
        public TabPage GetCurrentPage()
        {
            TabPage tp = null;
            if (tabControl1.TabCount > 0)
            {
                tp = tabControl1.SelectedTab;
            }
            return tp;
        }

        /// <summary>
        /// Each new page's Go handler is subscribed to this view's back and forward buttons; the
        /// page is added to the tab control before its events are wired and it is navigated. flag
        /// plays the same role as in Navigating.
        /// </summary>
        public void CreateWebPage(ref string address, bool flag)
        {
            WebPage tp = new WebPage();
            back.Click += new System.EventHandler(tp.Go);
            forward.Click += new System.EventHandler(tp.Go);

            tabControl1.TabPages.Add(tp);
            AssignEvents(ref tp);

            link_clicked = false;

            if (flag)
            {
                tp.browser.Tag = 1;
            }
            else
            {
                tp.browser.Tag = null;
            }

            tp.browser.Navigate(address);
        }

        /// <summary>
        /// Routes the browser's events to this Nav so the buttons, status text, URL recording and
        /// link cancelling follow that page.
        /// </summary>
        void AssignEvents(ref WebPage tp)
        {
            tp.browser.Navigating += new WebBrowserNavigatingEventHandler(browser_Navigating);
            tp.browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(browser_DocumentCompleted);
            tp.browser.CanGoBackChanged += new EventHandler(browser_CanGoBackChanged);
            tp.browser.CanGoForwardChanged += new EventHandler(browser_CanGoForwardChanged);
            tp.browser.StatusTextChanged += new EventHandler(browser_StatusTextChanged);

            try
            {
                // The pop-up event is only reachable on the underlying ActiveX control; if that
                // instance is missing or of another type, the exception is swallowed and pop-ups
                // are not redirected.
                SHDocVw.WebBrowser wb = (SHDocVw.WebBrowser)tp.browser.ActiveXInstance;
                wb.NewWindow3 += new DWebBrowserEvents2_NewWindow3EventHandler(WB_NewWindow3);
            }
            catch { }
        }

        void browser_StatusTextChanged(object sender, EventArgs e)
        {
            WebBrowser webBrowser = (WebBrowser)sender;
            status.Text = webBrowser.StatusText;
        }

        /// <summary>
        /// Disposes each tab page and the tab control before the Nav itself; close_Click calls this
        /// after taking the Nav out of its panel.
        /// </summary>
        public void CustomDispose()
        {
            foreach (TabPage tp in tabControl1.TabPages)
            {
                tp.Dispose();
            }
            tabControl1.Dispose();
            Dispose(true);
        }
        

        private void Nav_Load(object sender, EventArgs e)
        {
            // The cast needs the Nav to live inside a Form1.
            form1 = (Form1)TopLevelControl;
            nav_bar.ImageList = form1.imageList1;
            tabControl1.ImageList = form1.imageList1;

            // Indices refer to Form1.imageList1; index 3 is not used here.
            back.ImageIndex = 0;
            forward.ImageIndex = 1;
            go.ImageIndex = 2;            
            vertical.ImageIndex = 4;
            horizontal.ImageIndex = 5;
            home.ImageIndex = 6;
            close.ImageIndex = 7;
        }
        
        /// <summary>
        /// While the top splitter still has an empty panel, Form1 adds a child split container and
        /// the top splitter turns vertical at half the client width, e.g. 1000 px gives a divider
        /// at 500. When both panels are full, Form1 splits around this Nav instead.
        /// </summary>
        private void vertical_Click(object sender, EventArgs e)
        {
            if (!form1.IsBothPanelFull(form1.splitter))
            {
                form1.AddChildSplitContainer();
                form1.splitter.Orientation = Orientation.Vertical;

                Rectangle r = form1.ClientRectangle;
                form1.splitter.SplitterDistance = r.Width / 2;
            }
            else
            {
                form1.AddNavForChildSpliterContainer(this, Orientation.Vertical);                
            }
        }

        /// <summary>
        /// Same as vertical_Click but horizontal, divided at half the client height, e.g. 600 px
        /// gives 300.
        /// </summary>
        private void horizontal_Click(object sender, EventArgs e)
        {
            if (!form1.IsBothPanelFull(form1.splitter))
            {
                form1.AddChildSplitContainer();
                form1.splitter.Orientation = Orientation.Horizontal;

                Rectangle r = form1.ClientRectangle;
                form1.splitter.SplitterDistance = r.Height / 2;
            }
            else
            {
                form1.AddNavForChildSpliterContainer(this, Orientation.Horizontal);                
            }
        }

        private void tabControl1_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click closes the selected tab, taken from GetCurrentPage rather than from
            // the click position.
            if(e.Button == MouseButtons.Right)
            {
                TabPage tp = GetCurrentPage();
                tabControl1.Focus(); // under Mono, removing the page that holds the focus fails
                tabControl1.TabPages.Remove(tp);
                tp.Dispose();
            }
        }

        /// <summary>
        /// Depth first, so nested containers are handled before their parent. A container with no
        /// children in either panel is removed from its SplitterPanel and disposed; each surviving
        /// one is re-laid out by Form1.AdjustSpace. The top splitter, whose parent is not a
        /// SplitterPanel, is never removed.
        /// </summary>
        public void AdJustSpaceRecursive(ref SplitContainer sc)
        {
            if (sc.Panel1.Controls.Count > 0)
            {
                Control control = sc.Panel1.Controls[0];
                if (control is SplitContainer)
                {
                    SplitContainer child = (SplitContainer)control;
                    AdJustSpaceRecursive(ref child);
                }
            }

            if (sc.Panel2.Controls.Count > 0)
            {
                Control control = sc.Panel2.Controls[0];
                if (control is SplitContainer)
                {
                    SplitContainer child = (SplitContainer)control;
                    AdJustSpaceRecursive(ref child);
                }
            }

            if (!sc.Panel1.HasChildren && !sc.Panel2.HasChildren)
            {
                if (sc.Parent is SplitterPanel)
                {
                    SplitterPanel sp = (SplitterPanel)sc.Parent;
                    sp.Controls.Clear();
                    sc.Dispose();
                }
            }

            if( sc != null && !sc.IsDisposed)
            {
                form1.AdjustSpace(ref sc);
            }
        }

        /// <summary>
        /// Detaches and disposes this view, collapses empty containers, writes the shared URL table
        /// to urls.xml relative to the working directory, and refreshes the layout. If the Nav is
        /// not in a SplitterPanel the cast throws, the exception is swallowed and nothing closes.
        /// </summary>
        private void close_Click(object sender, EventArgs e)
        {
            try
            {
                SplitterPanel splitterpanel = (SplitterPanel)Parent;
                SplitContainer splitcontainer = (SplitContainer)Parent.Parent;

                Nav nav = (Nav)splitterpanel.Controls[0];
                splitterpanel.Controls.Clear();
                nav.CustomDispose();

                SplitContainer top = form1.splitter;
                AdJustSpaceRecursive(ref top);

                Form1.url_list.Tables[0].WriteXml(@"urls.xml");

                top = form1.splitter;
                form1.UpdateRecursive(ref top);
               
            }
            catch { }
        }

        private void home_Click(object sender, EventArgs e)
        {
            // Same more-than-three-characters threshold as Navigating; the navigation is marked
            // for recording.
            if (form1.homepage.Length > 3)
            {
                string homepage = form1.homepage;
                Navigating(ref homepage, true);
            }
        }

        /// <summary>
        /// Opens Form1's options menu at the button and moves the pointer 75 px right and 10 px
        /// down onto it. Storing this Nav in options.Tag lets code handling that menu see which
        /// view opened it.
        /// </summary>
        private void go_MouseHover(object sender, EventArgs e)
        {
            Point p;
            Rectangle rect = go.ContentRectangle;
            p = new Point(rect.Left, go.ContentRectangle.Bottom);
            p = PointToScreen(p);
            
            form1.options.Show(p.X, p.Y);
            Cursor.Position = new Point(p.X + 75, p.Y + 10);

            
            form1.options.Tag = this;
        }

        

        /// <summary>
        /// The combo is data-bound, so items are DataRowView rows of the shared table; the url
        /// column loads through GoHome, which does not record it again, and a SelectedIndex of -1
        /// does nothing.
        /// </summary>
        private void address_DropDownClosed(object sender, EventArgs e)
        {
            int index = address.SelectedIndex;
            if (index >= 0)
            {
                DataRowView v = (DataRowView)address.Items[index];
                string url = v["url"].ToString();
                
                GoHome(url);
            }
        }

        
        

    }
}
