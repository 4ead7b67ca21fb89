/*
 * Checks how views are split, nested and closed, and how tabs close. Each split item adds a Nav
 * beside or below. The first split is expected to use the form's own splitter. A later split is
 * expected to place both the old view and the new one in one SplitContainer, found as
 * Parent.Parent since a view sits inside a SplitterPanel. Closing a view or the window is expected
 * to save urls.xml.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Zalledex.Tests {
    public class ViewTests : Browser {
        [Fact]
        public void SplitsAddAViewBesideOrBelowThenNestOne() {
            Start();
            var first = Views().Single();

            Item(first, "nav_bar", "vertical").PerformClick();
            Pump();
            var second = Views().Single(v => v != first);
            // The first split uses the form's top-level splitter, with vertical meaning side by
            // side.
            Assert.Equal(Orientation.Vertical, form.splitter.Orientation);

            Item(second, "nav_bar", "horizontal").PerformClick();
            Pump();
            var third = Views().Single(v => v != first && v != second);
            var container = (SplitContainer)second.Parent.Parent;
            // The new view shares the container of the view it was split from.
            Assert.Same(container, third.Parent.Parent);
            Assert.Equal(Orientation.Horizontal, container.Orientation);

            Item(third, "nav_bar", "vertical").PerformClick();
            Pump();
            Assert.Equal(4, Views().Length);
            var nested = (SplitContainer)third.Parent.Parent;
            // Splitting the third view nests a new container inside the Panel2 of the earlier
            // container.
            Assert.Same(container.Panel2, nested.Parent);
            Assert.Equal(Orientation.Vertical, nested.Orientation);
        }

        [Fact]
        public void FirstHorizontalSplitAddsAViewBelow() {
            Start();

            Item(Views().Single(), "nav_bar", "horizontal").PerformClick();
            Pump();

            Assert.Equal(2, Views().Length);
            Assert.Equal(Orientation.Horizontal, form.splitter.Orientation);
        }

        [Fact]
        public void CloseViewRemovesItCollapsesItsPanelAndSavesTheHistory() {
            Start();
            var first = Views().Single();
            Item(first, "nav_bar", "vertical").PerformClick();
            Pump();

            Item(first, "nav_bar", "close").PerformClick();
            Pump();

            Assert.NotSame(first, Views().Single());
            // The closed view's panel is left empty and collapsed, so the remaining view fills the
            // splitter.
            Assert.False(form.splitter.Panel1.HasChildren);
            Assert.True(form.splitter.Panel1Collapsed);
            Assert.Contains(StartPage, File.ReadAllText("urls.xml"));
        }

        [Fact]
        public void RightClickOnTheTabsClosesTheCurrentTab() {
            Start();
            var nav = Views().Single();

            Raise(nav.tabControl1, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            // A left click leaves the single tab open.
            Assert.Equal(1, nav.tabControl1.TabCount);

            ((WebPage)nav.tabControl1.SelectedTab).browser.Focus();
            Pump();
            // The browser is focused first; a right click then is expected to close the selected
            // tab, leaving none.
            Raise(nav.tabControl1, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
            Assert.Equal(0, nav.tabControl1.TabCount);
        }

        [Fact]
        public void ClosingTheWindowSavesTheHistoryForTheNextStart() {
            Start();
            string url = "http://one.example/";
            Enter(Views().Single(), url);

            form.Close();
            // The second Start reads the urls.xml that was saved on Close, in the same temp
            // folder.
            Start();

            Assert.Contains(url, Views().Single().address.ComboBox.Items.Cast<System.Data.DataRowView>().Select(v => v["url"]));
        }
    }
}
