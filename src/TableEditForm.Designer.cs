using System.Windows.Forms;
namespace StockerMapEditor
{
    partial class TableEditForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.btnInsertTable = new System.Windows.Forms.Button();
            this.btnInsertRow = new System.Windows.Forms.Button();
            this.btnDeleteTable = new System.Windows.Forms.Button();
            this.btnDeleteRow = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnRenameTable = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Location = new System.Drawing.Point(0, 90);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(806, 628);
            this.tabControl1.TabIndex = 7;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            // 
            // btnInsertTable
            // 
            this.btnInsertTable.BackColor = System.Drawing.Color.White;
            this.btnInsertTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInsertTable.Location = new System.Drawing.Point(0, 0);
            this.btnInsertTable.Margin = new System.Windows.Forms.Padding(0);
            this.btnInsertTable.Name = "btnInsertTable";
            this.btnInsertTable.Size = new System.Drawing.Size(120, 30);
            this.btnInsertTable.TabIndex = 0;
            this.btnInsertTable.Text = "Insert Table";
            this.btnInsertTable.UseVisualStyleBackColor = false;
            this.btnInsertTable.Click += new System.EventHandler(this.btnInsertTable_Click);
            // 
            // btnInsertRow
            // 
            this.btnInsertRow.BackColor = System.Drawing.Color.White;
            this.btnInsertRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInsertRow.Location = new System.Drawing.Point(120, 0);
            this.btnInsertRow.Margin = new System.Windows.Forms.Padding(0);
            this.btnInsertRow.Name = "btnInsertRow";
            this.btnInsertRow.Size = new System.Drawing.Size(120, 45);
            this.btnInsertRow.TabIndex = 3;
            this.btnInsertRow.Text = "Insert Column";
            this.btnInsertRow.UseVisualStyleBackColor = false;
            this.btnInsertRow.Click += new System.EventHandler(this.btnInsertRow_Click);
            // 
            // btnDeleteTable
            // 
            this.btnDeleteTable.BackColor = System.Drawing.Color.White;
            this.btnDeleteTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteTable.Location = new System.Drawing.Point(0, 60);
            this.btnDeleteTable.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeleteTable.Name = "btnDeleteTable";
            this.btnDeleteTable.Size = new System.Drawing.Size(120, 30);
            this.btnDeleteTable.TabIndex = 2;
            this.btnDeleteTable.Text = "Delete Table";
            this.btnDeleteTable.UseVisualStyleBackColor = false;
            this.btnDeleteTable.Click += new System.EventHandler(this.btnDeleteTable_Click);
            // 
            // btnDeleteRow
            // 
            this.btnDeleteRow.BackColor = System.Drawing.Color.White;
            this.btnDeleteRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteRow.Location = new System.Drawing.Point(120, 45);
            this.btnDeleteRow.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeleteRow.Name = "btnDeleteRow";
            this.btnDeleteRow.Size = new System.Drawing.Size(120, 45);
            this.btnDeleteRow.TabIndex = 4;
            this.btnDeleteRow.Text = "Delete Column";
            this.btnDeleteRow.UseVisualStyleBackColor = false;
            this.btnDeleteRow.Click += new System.EventHandler(this.btnDeleteRow_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(240, 0);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 90);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.White;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Location = new System.Drawing.Point(350, 0);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(110, 90);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnRenameTable
            // 
            this.btnRenameTable.BackColor = System.Drawing.Color.White;
            this.btnRenameTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRenameTable.Location = new System.Drawing.Point(0, 30);
            this.btnRenameTable.Margin = new System.Windows.Forms.Padding(0);
            this.btnRenameTable.Name = "btnRenameTable";
            this.btnRenameTable.Size = new System.Drawing.Size(120, 30);
            this.btnRenameTable.TabIndex = 1;
            this.btnRenameTable.Text = "Rename Table";
            this.btnRenameTable.UseVisualStyleBackColor = false;
            this.btnRenameTable.Click += new System.EventHandler(this.btnRenameTable_Click);
            // 
            // TableEditForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(806, 718);
            this.Controls.Add(this.btnDeleteRow);
            this.Controls.Add(this.btnInsertRow);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRenameTable);
            this.Controls.Add(this.btnDeleteTable);
            this.Controls.Add(this.btnInsertTable);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TableEditForm";
            this.Text = "TableEditForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
