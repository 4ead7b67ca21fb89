/*
 * Shows a dialog labelled with the application's product name and version.
 */
using System.Windows.Forms;

namespace Zalledex {
    public partial class About : Form {
        public About() {
            InitializeComponent();
            name.Text = Application.ProductName + " " + Application.ProductVersion;
        }
    }
}
