/*
 * Tests the options menu, which opens when the pointer hovers over a view's go button. Its Tag
 * records which view opened it, and the menu items act on that view. ShowOptions must run first
 * because it sets nav. Click stands in for the page's click event by building an HtmlDocument from
 * a mocked IDocument through its nonpublic constructor and passing it to the view's doc_Click
 * handler.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.WebBrowser.DOM;
using Moq;
using Xunit;

namespace Zalledex.Tests {
    public class OptionsTests : Browser {
        Nav nav;

        void ShowOptions() {
            Start();
            nav = Views().Single();
            Raise(nav.go, "OnMouseHover", EventArgs.Empty);
            // Visible and Tag together show the menu opened for this view.
            Assert.True(form.options.Visible);
            Assert.Same(nav, form.options.Tag);
        }

        [Fact]
        public void DeleteAddressRemovesOnlyAnAddressTheHistoryHolds() {
            ShowOptions();

            nav.address.Text = "http://unknown.example/";
            form.options.Items["delete_address"].PerformClick();
            Assert.Equal("http://unknown.example/", nav.address.Text);
            // The one row is the start page, recorded at start; an unknown address neither changes
            // the box nor removes anything.
            Assert.Equal(1, Form1.url_list.Tables[0].Rows.Count);

            nav.address.Text = StartPage;
            form.options.Items["delete_address"].PerformClick();
            Assert.Equal("", nav.address.Text);
            // Deleting the start page clears the box and removes its row. It also rewrites
            // urls.xml, which the next line checks.
            Assert.Null(Form1.url_list.Tables[0].Rows.Find(StartPage.GetHashCode()));
            Assert.DoesNotContain(StartPage, File.ReadAllText("urls.xml"));
        }

        [Fact]
        public void OpenInOtherViewAndPopUpsToggleTheirCheckMarks() {
            ShowOptions();

            // Each click flips its item, and the two items are checked independently of each
            // other.
            form.open_other_view.PerformClick();
            form.nonew.PerformClick();
            Assert.True(form.open_other_view.Checked);
            Assert.True(form.nonew.Checked);

            form.open_other_view.PerformClick();
            form.nonew.PerformClick();
            Assert.False(form.open_other_view.Checked);
            Assert.False(form.nonew.Checked);
        }

        [Fact]
        public void OpenInOtherViewOpensTheClickedLinkThereWithItsScheme() {
            ShowOptions();
            form.open_other_view.PerformClick();

            Click(Element("A", "https://secure.example/a", null));
            // Opening a link elsewhere is expected to create a second view, since only one existed
            // before.
            var other = Views().Single(v => v != nav);
            Assert.Equal("https://secure.example/a", Item(other, "toolStrip1", "status").Text);

            // A click lands on a B element inside an anchor, so the link is expected to be found
            // by walking up Parent to the A element's href.
            Click(Element("B", "", Element("A", "https://secure.example/b", null)));
            Assert.Equal("https://secure.example/b", Item(other, "toolStrip1", "status").Text);
        }

        /// <summary>
        /// Builds a Moq mock that answers only TagName, GetAttribute("href") and Parent; any other
        /// member returns Moq's default.
        /// </summary>
        static IElement Element(string tag, string href, IElement parent) {
            var element = new Mock<IElement>();
            element.Setup(e => e.TagName).Returns(tag);
            element.Setup(e => e.GetAttribute("href")).Returns(href);
            element.Setup(e => e.Parent).Returns(parent);
            return element.Object;
        }

        // A click on the element in the view's page, reported to doc_Click as the page's Click event does.
        void Click(IElement element) {
            var page = new Mock<IDocument>();
            page.Setup(d => d.Url).Returns(StartPage);
            // Only GetElement(0, 0) is set up, to match the event args made below with their
            // parameterless constructor.
            page.Setup(d => d.GetElement(0, 0)).Returns(element);
            var doc = (HtmlDocument)Activator.CreateInstance(typeof(HtmlDocument), BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { ((WebPage)nav.GetCurrentPage()).browser, null, page.Object }, null);
            nav.doc_Click(doc, (HtmlElementEventArgs)Activator.CreateInstance(typeof(HtmlElementEventArgs), true));
            Pump();
        }

        [Fact]
        public void AboutShowsTheAboutDialog() {
            ShowOptions();
            About shown = null;
            // The lookup is queued with BeginInvoke so it runs from the message loop. That lets it
            // find and close the About form even if the click shows it modally and blocks until it
            // closes.
            form.BeginInvoke(new MethodInvoker(() => {
                shown = Application.OpenForms.OfType<About>().Single();
                shown.Close();
            }));

            form.options.Items["aboutToolStripMenuItem"].PerformClick();

            // The label is read after the form has closed, while the form object can still be
            // read.
            Assert.Contains("Zalledex", shown.name.Text);
        }

        [Fact]
        public void ChangeTextOpensTheSliderForAWebPage() {
            ShowOptions();

            // A hover on the zoom item opens ChangeText, with its slider starting at the shared
            // zoom_value.
            Raise(form.zoom, "OnMouseHover", EventArgs.Empty);

            var slider = Application.OpenForms.OfType<ChangeText>().Single();
            Assert.Equal(Form1.zoom_value, slider.trackBar1.Value);
            slider.Close();
        }
    }
}
