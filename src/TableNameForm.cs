using System.Windows.Forms;

namespace StockerMapEditor
{
    /// <summary>
    /// Asks for a table name; the callers check it against the DataSet.
    /// </summary>
    public partial class TableNameForm : Form
    {
        public TableNameForm()
        {
            InitializeComponent();
        }

        public string TableName { get { return txtTableName.Text; } }
    }
}
