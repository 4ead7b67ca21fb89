namespace Zalledex
{
    partial class Nav
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.nav_bar = new System.Windows.Forms.ToolStrip();
            this.back = new System.Windows.Forms.ToolStripButton();
            this.forward = new System.Windows.Forms.ToolStripButton();
            this.home = new System.Windows.Forms.ToolStripButton();
            this.close = new System.Windows.Forms.ToolStripButton();
            this.go = new System.Windows.Forms.ToolStripButton();
            this.address = new System.Windows.Forms.ToolStripComboBox();
            this.vertical = new System.Windows.Forms.ToolStripButton();
            this.horizontal = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.status = new System.Windows.Forms.ToolStripLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.nav_bar.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nav_bar
            // 
            this.nav_bar.BackColor = System.Drawing.Color.Ivory;
            this.nav_bar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.back,
            this.forward,
            this.home,
            this.close,
            this.go,
            this.address,
            this.vertical,
            this.horizontal});
            this.nav_bar.Location = new System.Drawing.Point(0, 0);
            this.nav_bar.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.nav_bar.Name = "nav_bar";
            this.nav_bar.Size = new System.Drawing.Size(503, 25);
            this.nav_bar.TabIndex = 0;
            this.nav_bar.Text = "toolStrip1";
            // 
            // back
            // 
            this.back.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.back.Enabled = false;
            this.back.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.back.Name = "back";
            this.back.Size = new System.Drawing.Size(23, 22);
            this.back.ToolTipText = "Back";
            // 
            // forward
            // 
            this.forward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.forward.Enabled = false;
            this.forward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.forward.Name = "forward";
            this.forward.Size = new System.Drawing.Size(23, 22);
            this.forward.ToolTipText = "Forward";
            // 
            // home
            // 
            this.home.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.home.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.home.Name = "home";
            this.home.Size = new System.Drawing.Size(23, 22);
            this.home.ToolTipText = "Home";
            this.home.Click += new System.EventHandler(this.home_Click);
            // 
            // close
            // 
            this.close.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.close.Name = "close";
            this.close.Size = new System.Drawing.Size(23, 22);
            this.close.Text = "toolStripButton1";
            this.close.ToolTipText = "Close View";
            this.close.Click += new System.EventHandler(this.close_Click);
            // 
            // go
            // 
            this.go.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.go.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.go.Name = "go";
            this.go.Size = new System.Drawing.Size(23, 22);
            this.go.ToolTipText = "Options";
            this.go.MouseHover += new System.EventHandler(this.go_MouseHover);
            // 
            // address
            // 
            this.address.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.address.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.address.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.address.Name = "address";
            this.address.Size = new System.Drawing.Size(240, 25);
            this.address.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolStripComboBox1_KeyUp);
            this.address.DropDownClosed += new System.EventHandler(this.address_DropDownClosed);
            // 
            // vertical
            // 
            this.vertical.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.vertical.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.vertical.Name = "vertical";
            this.vertical.Size = new System.Drawing.Size(23, 22);
            this.vertical.ToolTipText = "Split Vertical";
            this.vertical.Click += new System.EventHandler(this.vertical_Click);
            // 
            // horizontal
            // 
            this.horizontal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.horizontal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.horizontal.Name = "horizontal";
            this.horizontal.Size = new System.Drawing.Size(23, 22);
            this.horizontal.ToolTipText = "Split Horizontal";
            this.horizontal.Click += new System.EventHandler(this.horizontal_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Ivory;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status});
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(503, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // status
            // 
            this.status.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.status.Name = "status";
            this.status.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.status.Size = new System.Drawing.Size(38, 22);
            this.status.Text = "status";
            this.status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 50);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(503, 406);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseClick);
            // 
            // Nav
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.nav_bar);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Nav";
            this.Size = new System.Drawing.Size(503, 456);
            this.Load += new System.EventHandler(this.Nav_Load);
            this.nav_bar.ResumeLayout(false);
            this.nav_bar.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip nav_bar;
        private System.Windows.Forms.ToolStripButton forward;
        private System.Windows.Forms.ToolStripButton home;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel status;
        public System.Windows.Forms.ToolStripComboBox address;
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ToolStripButton vertical;
        private System.Windows.Forms.ToolStripButton horizontal;
        private System.Windows.Forms.ToolStripButton close;
        public System.Windows.Forms.ToolStripButton back;
        public System.Windows.Forms.ToolStripButton go;
    }
}
