namespace Zalledex {
    partial class Form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.splitter = new System.Windows.Forms.SplitContainer();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.options = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.open_other_view = new System.Windows.Forms.ToolStripMenuItem();
            this.nonew = new System.Windows.Forms.ToolStripMenuItem();
            this.delete_address = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoom = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.splitter.SuspendLayout();
            this.options.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitter.Location = new System.Drawing.Point(0, 0);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(771, 505);
            this.splitter.SplitterDistance = 395;
            this.splitter.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Back.png");
            this.imageList1.Images.SetKeyName(1, "Forward.png");
            this.imageList1.Images.SetKeyName(2, "Home.png");
            this.imageList1.Images.SetKeyName(3, "Page.png");
            this.imageList1.Images.SetKeyName(4, "Vertcal.png");
            this.imageList1.Images.SetKeyName(5, "Horizontal.png");
            this.imageList1.Images.SetKeyName(6, "homepage.png");
            this.imageList1.Images.SetKeyName(7, "CloseView.png");
            // 
            // options
            // 
            this.options.BackColor = System.Drawing.Color.Ivory;
            this.options.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.open_other_view,
            this.nonew,
            this.delete_address,
            this.aboutToolStripMenuItem,
            this.zoom});
            this.options.Name = "options";
            this.options.Size = new System.Drawing.Size(175, 134);
            // 
            // open_other_view
            // 
            this.open_other_view.Name = "open_other_view";
            this.open_other_view.Size = new System.Drawing.Size(174, 22);
            this.open_other_view.Text = "Open in other view";
            this.open_other_view.ToolTipText = "Open link in different view";
            this.open_other_view.Click += new System.EventHandler(this.open_other_view_Click);
            // 
            // nonew
            // 
            this.nonew.Name = "nonew";
            this.nonew.Size = new System.Drawing.Size(174, 22);
            this.nonew.Text = "No/Yes pop-ups";
            this.nonew.ToolTipText = "Prevent/Allow pop-ups";
            this.nonew.Click += new System.EventHandler(this.nonew_Click);
            // 
            // delete_address
            // 
            this.delete_address.Name = "delete_address";
            this.delete_address.Size = new System.Drawing.Size(174, 22);
            this.delete_address.Text = "Delete address";
            this.delete_address.ToolTipText = "If the address in the box is bad, click here to delete it.";
            this.delete_address.Click += new System.EventHandler(this.delete_address_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.AutoSize = false;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(174, 32);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // zoom
            // 
            this.zoom.AutoSize = false;
            this.zoom.Name = "zoom";
            this.zoom.Size = new System.Drawing.Size(174, 32);
            this.zoom.Text = "Change text";
            this.zoom.ToolTipText = "Make text bigger/smaller";
            this.zoom.MouseHover += new System.EventHandler(this.zoom_MouseHover);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 150000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(771, 505);
            this.Controls.Add(this.splitter);
            this.Name = "Form1";
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.splitter.ResumeLayout(false);
            this.options.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.SplitContainer splitter;
        public System.Windows.Forms.ContextMenuStrip options;
        public System.Windows.Forms.ToolStripMenuItem open_other_view;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.ToolStripMenuItem nonew;
        public System.Windows.Forms.ToolStripMenuItem zoom;
        private System.Windows.Forms.ToolStripMenuItem delete_address;

    }
}
