/*
 * Wraps a DataSet that is loaded from and saved to XML, and gives other code access to its tables
 * and columns.
 */
using System.Data;

namespace StockerMapEditor
{
    public class DB
    {
        public DataSet DataBase { get; set; }

        public DB()
        {
            DataBase = new DataSet();
        }

        public void ReadXml(string fileName)
        {
            // A fresh DataSet is created first, so tables from a previously read file are not
            // merged into the new one.
            DataBase = new DataSet();
            DataBase.ReadXml(fileName);
        }

        public void WriteXml(string fileName)
        {
            // WriteSchema embeds the schema, so column names and types are restored on the next
            // ReadXml.
            DataBase.WriteXml(fileName, XmlWriteMode.WriteSchema);
        }

        public DataTableCollection GetDataTableCollection()
        {
            if (DataBase == null)
                return null;
            return DataBase.Tables;
        }

        /// <summary>
        /// Returns null when there is no data set or no table of that name.
        /// </summary>
        public DataColumnCollection GetDataColumnCollection(string tableName)
        {
            if (DataBase == null)
                return null;
            var table = DataBase.Tables[tableName];
            if (table == null)
                return null;
            return table.Columns;
        }
    }
}
