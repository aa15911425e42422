/*
 * Pairs an edited table or column with its live original; the original is null for one created
 * during editing.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace StockerMapEditor
{
    public class TableItem
    {
        public System.Data.DataTable OldTable { get; set; }
        public System.Data.DataTable NewTable { get; set; }
    }

    public class ColumnItem
    {
        public System.Data.DataColumn OldColumn { get; set; }
        public System.Data.DataColumn NewColumn { get; set; }
    }
}
