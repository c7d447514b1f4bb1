namespace BlitzkriegFrontline
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private ModeRadio placeRadio;
        private ModeRadio switchRadio;
        private ModeRadio displaceRadio;
        private ModeRadio valueRadio;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.placeRadio = new ModeRadio();
            this.switchRadio = new ModeRadio();
            this.displaceRadio = new ModeRadio();
            this.valueRadio = new ModeRadio();
            this.placingTile = new UserButton(0, 0, 0, this);
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(760, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.SaveToolStripMenuItem_Click);
            // 
            // placeRadio
            // 
            this.placeRadio.indNum = 0;
            this.placeRadio.Location = new System.Drawing.Point(650, 35);
            this.placeRadio.mainForm = this;
            this.placeRadio.Name = "placeRadio";
            this.placeRadio.Size = new System.Drawing.Size(100, 20);
            this.placeRadio.TabIndex = 1;
            this.placeRadio.Text = "Place";
            // 
            // switchRadio
            // 
            this.switchRadio.indNum = 1;
            this.switchRadio.Location = new System.Drawing.Point(650, 60);
            this.switchRadio.mainForm = this;
            this.switchRadio.Name = "switchRadio";
            this.switchRadio.Size = new System.Drawing.Size(100, 20);
            this.switchRadio.TabIndex = 2;
            this.switchRadio.Text = "Switch";
            // 
            // displaceRadio
            // 
            this.displaceRadio.indNum = 2;
            this.displaceRadio.Location = new System.Drawing.Point(650, 85);
            this.displaceRadio.mainForm = this;
            this.displaceRadio.Name = "displaceRadio";
            this.displaceRadio.Size = new System.Drawing.Size(100, 20);
            this.displaceRadio.TabIndex = 3;
            this.displaceRadio.Text = "Displace";
            // 
            // valueRadio
            // 
            this.valueRadio.indNum = 3;
            this.valueRadio.Location = new System.Drawing.Point(650, 110);
            this.valueRadio.mainForm = this;
            this.valueRadio.Name = "valueRadio";
            this.valueRadio.Size = new System.Drawing.Size(100, 20);
            this.valueRadio.TabIndex = 4;
            this.valueRadio.Text = "Value";
            // 
            // placingTile
            // 
            this.placingTile.Location = new System.Drawing.Point(650, 145);
            this.placingTile.Name = "placingTile";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 505);
            this.Controls.Add(this.placeRadio);
            this.Controls.Add(this.switchRadio);
            this.Controls.Add(this.displaceRadio);
            this.Controls.Add(this.valueRadio);
            this.Controls.Add(this.placingTile);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "Level Editor";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
