/*
 * Keeps four lists of mapping entries, for cranes, ports, shelves and labels, each naming a key, a
 * table, a column and a property. Edits are staged in the New values of each entry and copied over
 * by NewDataApply, which ConfigManager runs across all four lists. The table names in the lists
 * drive lookups: GetTableList and its per-list variants return distinct names, and the NewRow
 * methods use the first name of a list to add a blank row to that table in the data set held by
 * StockerSystem.DB.
 */
using System;
using System.Collections.Generic;

namespace StockerMapEditor
{
    public class ConfigItem
    {
        public string Key { get; set; }
        public string TableName { get; set; }
        public string ColumnName { get; set; }
        public string PropertyName { get; set; }

        /// <summary>
        /// Staged replacements for the four public values; they have no effect until NewDataApply
        /// copies them over.
        /// </summary>
        internal string NewKey { get; set; }
        internal string NewTableName { get; set; }
        internal string NewColumnName { get; set; }
        internal string NewPropertyName { get; set; }

        /// <summary>
        /// Resets the current values as well as the staged ones to empty strings, not only the New
        /// values.
        /// </summary>
        public void NewDataClear()
        {
            Key = "";
            TableName = "";
            ColumnName = "";
            PropertyName = "";
            NewTableName = "";
            NewColumnName = "";
            NewPropertyName = "";
            NewKey = "";
        }

        /// <summary>
        /// Only non-empty staged values overwrite, so a null or empty New value keeps the current
        /// one; for example a NewTableName of "" leaves TableName as it was.
        /// </summary>
        public void NewDataApply()
        {
            if (!string.IsNullOrEmpty(NewKey)) Key = NewKey;
            if (!string.IsNullOrEmpty(NewTableName)) TableName = NewTableName;
            if (!string.IsNullOrEmpty(NewColumnName)) ColumnName = NewColumnName;
            if (!string.IsNullOrEmpty(NewPropertyName)) PropertyName = NewPropertyName;
        }
    }

    public class ConfigManager
    {
        public List<ConfigItem> CraneItems { get; set; }
        public List<ConfigItem> PortItems { get; set; }
        public List<ConfigItem> ShelfItems { get; set; }
        public List<ConfigItem> LabelItems { get; set; }

        /// <summary>
        /// Each list starts empty, so the other methods can iterate and check Count without null
        /// checks right after construction.
        /// </summary>
        public ConfigManager()
        {
            if (CraneItems == null) CraneItems = new List<ConfigItem>();
            if (PortItems == null) PortItems = new List<ConfigItem>();
            if (ShelfItems == null) ShelfItems = new List<ConfigItem>();
            if (LabelItems == null) LabelItems = new List<ConfigItem>();
        }

        /// <summary>
        /// Applies staged values in all four lists in one pass; entries with nothing staged are
        /// left unchanged.
        /// </summary>
        public void NewDataApply()
        {
            foreach (var item in CraneItems)
                item.NewDataApply();
            foreach (var item in PortItems)
                item.NewDataApply();
            foreach (var item in ShelfItems)
                item.NewDataApply();
            foreach (var item in LabelItems)
                item.NewDataApply();
        }

        /// <summary>
        /// Keys each non-empty list by the TableName of its first item only, and leaves empty lists
        /// out. If two lists start with the same TableName, Dictionary.Add throws
        /// ArgumentException.
        /// </summary>
        public Dictionary<string, List<ConfigItem>> GetAllListItem()
        {
            Dictionary<string, List<ConfigItem>> items = new Dictionary<string, List<ConfigItem>>();
            if (CraneItems.Count != 0) items.Add(CraneItems[0].TableName, CraneItems);
            if (PortItems.Count != 0) items.Add(PortItems[0].TableName, PortItems);
            if (ShelfItems.Count != 0) items.Add(ShelfItems[0].TableName, ShelfItems);
            if (LabelItems.Count != 0) items.Add(LabelItems[0].TableName, LabelItems);
            return items;
        }

        /// <summary>
        /// Collects distinct table names in first-seen order, crane items first, then port, shelf
        /// and label; for example crane tables A, A, B and port tables A, C give A, B, C. Contains
        /// is a linear search, so cost grows with the square of the item count.
        /// </summary>
        public List<string> GetTableList()
        {
            List<string> tables = new List<string>();

            foreach (var item in CraneItems)
            {
                if (tables.Contains(item.TableName))
                    continue;
                tables.Add(item.TableName);
            }
            foreach (var item in PortItems)
            {
                if (tables.Contains(item.TableName))
                    continue;
                tables.Add(item.TableName);
            }
            foreach (var item in ShelfItems)
            {
                if (tables.Contains(item.TableName))
                    continue;
                tables.Add(item.TableName);
            }
            foreach (var item in LabelItems)
            {
                if (tables.Contains(item.TableName))
                    continue;
                tables.Add(item.TableName);
            }
            return tables;
        }

        public List<string> GetTableList_Crane()
        {
            List<string> tables = new List<string>();

            foreach (var item in CraneItems)
            {
                if (tables.Contains(item.TableName))
                    continue;
                tables.Add(item.TableName);
            }
            return tables;
        }
        public List<string> GetTableList_Port()
        {
            List<string> tables = new List<string>();

            foreach (var item in PortItems)
            {
                if (tables.Contains(item.TableName))
                    continue;
                tables.Add(item.TableName);
            }
            return tables;
        }
        public List<string> GetTableList_Shelf()
        {
            List<string> tables = new List<string>();

            foreach (var item in ShelfItems)
            {
                if (tables.Contains(item.TableName))
                    continue;
                tables.Add(item.TableName);
            }
            return tables;
        }
        public List<string> GetTableList_Label()
        {
            List<string> tables = new List<string>();

            foreach (var item in LabelItems)
            {
                if (tables.Contains(item.TableName))
                    continue;
                tables.Add(item.TableName);
            }
            return tables;
        }

        /// <summary>
        /// Returns null when there are no crane items; otherwise it adds the row to the table named
        /// by the first crane item. The three methods below work the same way for their own lists.
        /// </summary>
        public System.Data.DataRow NewRow_Crane()
        {
            var t = GetTableList_Crane();
            if (t.Count == 0) return null;
            return NewRow(t[0]);
        }
        public System.Data.DataRow NewRow_Port()
        {
            var t = GetTableList_Port();
            if (t.Count == 0) return null;
            return NewRow(t[0]);
        }
        public System.Data.DataRow NewRow_Shelf()
        {
            var t = GetTableList_Shelf();
            if (t.Count == 0) return null;
            return NewRow(t[0]);
        }
        public System.Data.DataRow NewRow_Label()
        {
            var t = GetTableList_Label();
            if (t.Count == 0) return null;
            return NewRow(t[0]);
        }

        /// <summary>
        /// Looks the table up by name in StockerSystem.DB and adds the new row to its Rows before
        /// returning it, so the caller edits a row that is already in the table. The
        /// DataTableCollection indexer returns null for an unknown name, so the table must exist in
        /// the loaded data set.
        /// </summary>
        private System.Data.DataRow NewRow(string tableName)
        {
            var table = StockerSystem.DB.DataBase.Tables[tableName];
            var row = table.NewRow();
            table.Rows.Add(row);
            return row;
        }
    }
}
