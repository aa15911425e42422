namespace StockerMapEditor
{
    partial class LayoutForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menustrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuitemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menustrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menustrip
            // 
            this.menustrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuitemCopy,
            this.menuitemPaste,
            this.menuitemDelete});
            this.menustrip.Name = "menuConveyor";
            this.menustrip.Size = new System.Drawing.Size(155, 70);
            // 
            // menuitemCopy
            // 
            this.menuitemCopy.Name = "menuitemCopy";
            this.menuitemCopy.Size = new System.Drawing.Size(154, 22);
            this.menuitemCopy.Text = "&Copy (Ctrl+C)";
            this.menuitemCopy.Click += new System.EventHandler(this.menuitemCopy_Click);
            // 
            // menuitemPaste
            // 
            this.menuitemPaste.Name = "menuitemPaste";
            this.menuitemPaste.Size = new System.Drawing.Size(154, 22);
            this.menuitemPaste.Text = "Paste (Ctrl+&V)";
            this.menuitemPaste.Click += new System.EventHandler(this.menuitemPaste_Click);
            // 
            // menuitemDelete
            // 
            this.menuitemDelete.Name = "menuitemDelete";
            this.menuitemDelete.Size = new System.Drawing.Size(154, 22);
            this.menuitemDelete.Text = "&Delete (Delete)";
            this.menuitemDelete.Click += new System.EventHandler(this.menuitemDelete_Click);
            // 
            // LayoutForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(560, 612);
            this.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LayoutForm";
            this.Text = "LayoutForm";
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.LayoutForm_Scroll);
            this.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.LayoutForm_ControlAdded);
            this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.LayoutForm_ControlRemoved);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LayoutForm_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LayoutForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LayoutForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LayoutForm_MouseUp);
            this.menustrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip menustrip;
        private System.Windows.Forms.ToolStripMenuItem menuitemCopy;
        private System.Windows.Forms.ToolStripMenuItem menuitemPaste;
        private System.Windows.Forms.ToolStripMenuItem menuitemDelete;
    }
}
