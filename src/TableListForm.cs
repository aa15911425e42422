/*
 * Shows the live table set as a tree, with one node per table and a child per column labelled with
 * its name and type, and lets the user add, rename or delete tables directly in that set. Every
 * node's Tag holds the DataTable or DataColumn it shows, and the private lookups find nodes by
 * comparing those Tags by reference. InitTreeView rebuilds everything, while the public
 * single-change methods patch one node so the tree can follow changes made elsewhere. Unlike
 * TableEditForm, nothing here is staged: each button edits StockerSystem.DB.DataBase at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace StockerMapEditor
{
    public class TableListForm : Form
    {
        #region System Form
        private ImageList imageList1;
        private TreeView treeView1;
        private Button btnInsertTable;
        private Button btnRenameTable;
        private Button btnDeleteTable;
        #endregion

        public TableListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the whole tree: one node per table with image 0 and one child per column with
        /// image 1, each Tag holding its DataTable or DataColumn.
        /// </summary>
        public void InitTreeView()
        {
            treeView1.Nodes.Clear();
            foreach (DataTable dt in StockerSystem.DB.GetDataTableCollection())
            {
                TreeNode tableNode = new TreeNode(dt.TableName);
                tableNode.ImageIndex = 0;
                tableNode.Tag = dt;
                treeView1.Nodes.Add(tableNode);

                foreach (DataColumn col in dt.Columns)
                {
                    string txtString = GetColumnText(col);

                    TreeNode colNode = new TreeNode(txtString);
                    colNode.ImageIndex = 1;
                    colNode.Tag = col;
                    tableNode.Nodes.Add(colNode);
                }
            }
        }

        /// <summary>
        /// Adds only a table node with no children, which matches a table just created with no
        /// columns.
        /// </summary>
        public void InsertTable(DataTable dt)
        {
            TreeNode tableNode = new TreeNode(dt.TableName);
            tableNode.ImageIndex = 0;
            tableNode.Tag = dt;
            treeView1.Nodes.Add(tableNode);
        }

        /// <summary>
        /// Finds the node by the DataTable object rather than by its name, so it still works after
        /// a rename; does nothing if the table has no node.
        /// </summary>
        public void UpdataTable(DataTable dt)
        {

            TreeNode node = GetTreeNode(dt);
            if (node == null) return;

            node.Text = dt.TableName;
        }

        public void DeleteTable(DataTable dt)
        {
            TreeNode node = GetTreeNode(dt);
            if (node == null) return;

            treeView1.Nodes.Remove(node);
        }

        /// <summary>
        /// Appends a column node under the node of the column's own table; a column whose table has
        /// no node is ignored.
        /// </summary>
        public void InsertColumn(DataColumn col)
        {
            TreeNode tableNode = GetTreeNode(col.Table);
            if (tableNode == null) return;

            string txtString = GetColumnText(col);
            TreeNode colNode = new TreeNode(txtString);
            colNode.ImageIndex = 1;
            colNode.Tag = col;
            tableNode.Nodes.Add(colNode);
        }

        public void UpdataColumn(DataColumn col)
        {
            TreeNode node = GetTreeNode(col);
            if (node == null) return;

            node.Text = GetColumnText(col);
        }

        public void DeleteColumn(DataColumn col)
        {
            TreeNode node = GetTreeNode(col);
            if (node == null) return;

            // Column nodes are only ever found among a table node's children, so Parent is set
            // here.
            node.Parent.Nodes.Remove(node);
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag == null) return;

            DataTable dt = e.Node.Tag as DataTable;
            if (dt == null)
            {
            }
        }

        /// <summary>
        /// Searches top-level nodes only, compares Tags by reference and returns the first match or
        /// null.
        /// </summary>
        private TreeNode GetTreeNode(DataTable dt)
        {
            foreach (TreeNode tnode in treeView1.Nodes)
            {
                if (tnode.Tag == null) continue;

                DataTable tn = tnode.Tag as DataTable;
                if (tn == null) continue;
                if (tn != dt) continue;

                return tnode;
            }

            return null;
        }

        /// <summary>
        /// Searches one level of children under each table node; nodes deeper than that are not
        /// reached.
        /// </summary>
        private TreeNode GetTreeNode(DataColumn col)
        {
            foreach (TreeNode tnode in treeView1.Nodes)
            {
                foreach (TreeNode cnode in tnode.Nodes)
                {
                    if (cnode.Tag == null) continue;

                    DataColumn cn = cnode.Tag as DataColumn;
                    if (cn == null) continue;
                    if (cn != col) continue;

                    return cnode;
                }
            }

            return null;
        }

        private string GetColumnText(DataColumn col)
        {
            // DataType formats as its full name, so a column Speed of type Int32 reads "Speed
            // (System.Int32)".
            return string.Format("{0} ({1})", col.ColumnName, col.DataType);
        }

        private void btnInsertTable_Click(object sender, EventArgs e)
        {
            using (TableNameForm tableNameForm = new TableNameForm())
            {
                if (tableNameForm.ShowDialog() != DialogResult.OK) return;

                if (DataBase.Tables.Contains(tableNameForm.TableName))
                {
                    MessageBox.Show("이미 존재하는 Table명.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                DataTable table = DataBase.Tables.Add(tableNameForm.TableName);
                InsertTable(table);
            }
        }

        private void btnRenameTable_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView1.SelectedNode;
            // Only a table node can be renamed; a column node or an empty selection is rejected
            // before the dialog opens.
            if (node == null || node.Tag == null || !(node.Tag is DataTable))
            {
                MessageBox.Show("Can not find datatable.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            using (TableNameForm tableNameForm = new TableNameForm())
            {
                if (tableNameForm.ShowDialog() != DialogResult.OK) return;

                try
                {
                    DataTable dt = node.Tag as DataTable;
                    // The node text changes only after the DataSet accepts the new name; an empty
                    // or duplicate name throws and leaves both unchanged.
                    dt.TableName = tableNameForm.TableName;
                    UpdataTable(dt);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void btnDeleteTable_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView1.SelectedNode;
            if (node == null || node.Tag == null || !(node.Tag is DataTable))
            {
                MessageBox.Show("Can not find datatable.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The table is removed at once with no confirmation, and its node is removed only
            // after the DataSet has accepted the removal.
            try
            {
                DataTable dt = node.Tag as DataTable;
                DataBase.Tables.Remove(dt);

                DeleteTable(dt);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reads StockerSystem.DB.DataBase on every access, so after the edit form's Save replaces
        /// it, these buttons act on the new set.
        /// </summary>
        public DataSet DataBase { get { return StockerSystem.DB.DataBase; } }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableListForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.btnInsertTable = new System.Windows.Forms.Button();
            this.btnRenameTable = new System.Windows.Forms.Button();
            this.btnDeleteTable = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "DB.png");
            this.imageList1.Images.SetKeyName(1, "package.png");
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 60);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(439, 421);
            this.treeView1.TabIndex = 3;
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            // 
            // btnInsertTable
            // 
            this.btnInsertTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInsertTable.BackColor = System.Drawing.Color.White;
            this.btnInsertTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInsertTable.Location = new System.Drawing.Point(207, 0);
            this.btnInsertTable.Margin = new System.Windows.Forms.Padding(0);
            this.btnInsertTable.Name = "btnInsertTable";
            this.btnInsertTable.Size = new System.Drawing.Size(116, 60);
            this.btnInsertTable.TabIndex = 0;
            this.btnInsertTable.Text = "Insert Table";
            this.btnInsertTable.UseVisualStyleBackColor = false;
            this.btnInsertTable.Click += new System.EventHandler(this.btnInsertTable_Click);
            // 
            // btnRenameTable
            // 
            this.btnRenameTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRenameTable.BackColor = System.Drawing.Color.White;
            this.btnRenameTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRenameTable.Location = new System.Drawing.Point(323, 0);
            this.btnRenameTable.Margin = new System.Windows.Forms.Padding(0);
            this.btnRenameTable.Name = "btnRenameTable";
            this.btnRenameTable.Size = new System.Drawing.Size(116, 30);
            this.btnRenameTable.TabIndex = 1;
            this.btnRenameTable.Text = "Rename Table";
            this.btnRenameTable.UseVisualStyleBackColor = false;
            this.btnRenameTable.Click += new System.EventHandler(this.btnRenameTable_Click);
            // 
            // btnDeleteTable
            // 
            this.btnDeleteTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteTable.BackColor = System.Drawing.Color.White;
            this.btnDeleteTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteTable.Location = new System.Drawing.Point(323, 30);
            this.btnDeleteTable.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeleteTable.Name = "btnDeleteTable";
            this.btnDeleteTable.Size = new System.Drawing.Size(116, 30);
            this.btnDeleteTable.TabIndex = 2;
            this.btnDeleteTable.Text = "Delete Table";
            this.btnDeleteTable.UseVisualStyleBackColor = false;
            this.btnDeleteTable.Click += new System.EventHandler(this.btnDeleteTable_Click);
            // 
            // TableListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(439, 481);
            this.Controls.Add(this.btnRenameTable);
            this.Controls.Add(this.btnDeleteTable);
            this.Controls.Add(this.btnInsertTable);
            this.Controls.Add(this.treeView1);
            this.Font = new System.Drawing.Font("맑은 고딕", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TableListForm";
            this.Text = "TableListForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
