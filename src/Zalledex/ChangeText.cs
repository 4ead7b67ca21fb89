/*
 * A zoom popup for one browser. The track bar starts at the shared Form1.zoom_value. Each change
 * applies optical zoom through the browser's ActiveX control without prompting and saves the value
 * back. The form closes itself when the mouse leaves.
 */
using System;
using System.Windows.Forms;
using SHDocVw;

namespace Zalledex
{
    public partial class ChangeText : Form {
        
        public ChangeText(System.Windows.Forms.WebBrowser wb) {
            InitializeComponent();
            browser = wb;
            trackBar1.Value = Form1.zoom_value;
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e) {
            var wb = (SHDocVw.WebBrowser)browser.ActiveXInstance;

            object value = trackBar1.Value;
            // The same boxed track bar value is passed as both the input and the output argument
            // of ExecWB.
            wb.ExecWB(OLECMDID.OLECMDID_OPTICAL_ZOOM, OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref value, ref value);
            Form1.zoom_value = trackBar1.Value;
        }

        private void trackBar1_MouseLeave(object sender, EventArgs e) {
            Close();
            Dispose(true);
        }
    }
}
