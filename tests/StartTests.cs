/*
 * Checks startup: one view opens on the Start Page taken from the registry, and urls.xml is
 * written when absent and loaded when present.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Zalledex.Tests {
    public class StartTests : Browser {
        [Fact]
        public void OpensOneViewWithATabForTheStartPage() {
            Start();

            var nav = Views().Single();
            var page = Assert.IsType<WebPage>(nav.tabControl1.SelectedTab);
            Assert.Equal("start.example", page.Text);
            Assert.Equal(StartPage, Item(nav, "toolStrip1", "status").Text);
        }

        [Fact]
        public void WritesUrlsXmlWhereAbsentAndReadsItBackWherePresent() {
            Start();
            // The folder starts empty, so this file can only have been created by startup.
            Assert.True(File.Exists("urls.xml"));
            form.Dispose();

            string saved = "http://saved.example/";
            // Hand-written in the dataset's XML shape, with root address, table urls and columns
            // hash and url; hash must equal the URL's GetHashCode because it is the key Find uses.
            File.WriteAllText("urls.xml", "<address><urls><hash>" + saved.GetHashCode() + "</hash><url>" + saved + "</url></urls></address>");
            Start();

            Assert.NotNull(Form1.url_list.Tables[0].Rows.Find(saved.GetHashCode()));
            // The address box lists DataRowView items, so it is bound to the history table.
            Assert.Contains(saved, Views().Single().address.ComboBox.Items.Cast<System.Data.DataRowView>().Select(v => v["url"]));
        }
    }
}
