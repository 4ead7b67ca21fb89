/*
 * Checks how a single view's address box, dropdown and navigation buttons act on its current tab.
 * Each test starts the form, navigates, and then checks three things: the tab title, which should
 * be the host only, the status text, and the url_list history table, which is keyed by the URL's
 * GetHashCode.
 */
using System;
using System.Linq;
using Xunit;

namespace Zalledex.Tests {
    public class NavigationTests : Browser {
        [Fact]
        public void EnterNavigatesTheTabAndRecordsTheAddress() {
            Start();
            var nav = Views().Single();
            string url = "http://one.example/path";

            Enter(nav, url);

            // A single tab after Enter shows that the address replaces the current tab's page
            // rather than opening a new tab.
            Assert.Equal(1, nav.tabControl1.TabCount);
            Assert.Equal("one.example", nav.tabControl1.SelectedTab.Text);
            Assert.Equal(url, Item(nav, "toolStrip1", "status").Text);
            Assert.Equal(url, nav.address.Text);
            // Rows.Find takes the primary key, which is the hash column, not the URL text.
            Assert.Equal(url, Form1.url_list.Tables[0].Rows.Find(url.GetHashCode())["url"]);

            // An address with no scheme is expected to leave the tab on its previous page.
            Enter(nav, "abc");
            Assert.Equal("one.example", nav.tabControl1.SelectedTab.Text);
        }

        [Fact]
        public void PickingFromTheDropDownNavigatesTheCurrentTab() {
            Start();
            var nav = Views().Single();
            Enter(nav, "http://one.example/");

            // Index 0 is expected to be the start page, recorded before one.example.
            nav.address.SelectedIndex = 0;
            // The selection is acted on when the dropdown closes; there are still only two rows
            // afterwards, so choosing a known address adds no duplicate.
            Raise(nav.address.ComboBox, "OnDropDownClosed", EventArgs.Empty);

            Assert.Equal("start.example", nav.tabControl1.SelectedTab.Text);
            Assert.Equal(2, Form1.url_list.Tables[0].Rows.Count);
        }

        [Fact]
        public void HomeNavigatesToTheStartPage() {
            Start();
            var nav = Views().Single();
            Enter(nav, "http://one.example/");

            Item(nav, "nav_bar", "home").PerformClick();
            Pump();

            Assert.Equal("start.example", nav.tabControl1.SelectedTab.Text);
        }

        [Fact]
        public void BackAndForwardMoveThroughTheTabsHistory() {
            Start();
            var nav = Views().Single();
            Enter(nav, "http://one.example/");
            var page = (WebPage)nav.tabControl1.SelectedTab;

            // Go is called with the button as its sender, and the sender decides the direction.
            page.Go(nav.back, EventArgs.Empty);
            Pump();
            Assert.Equal("start.example", page.Text);

            page.Go(Item(nav, "nav_bar", "forward"), EventArgs.Empty);
            Pump();
            Assert.Equal("one.example", page.Text);
        }
    }
}
