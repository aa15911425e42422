using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;

namespace StockerMapEditor
{
    /// <summary>
    /// Holds the program together: the shared DB, config and forms, and the item delegates that
    /// MainForm and LayoutForm pass item lists through.
    /// </summary>
    public class StockerSystem
    {
        public static StockerSystem System;
        public static MainForm MainForm;
        public static DB DB;
        public static ConfigManager ConfigManager;
        public static LayoutForm LayoutForm;
        public static TableEditForm TableEditForm;
        public static TableListForm TableListForm;

        public static Action<List<Control>> InsertItem;
        public static Action<List<Control>> DeleteItem;
        public static Action<List<Control>> ClearItem;

        public bool Modified { get; set; }

        private PropertyGrid m_gridDataEdit;

        /// <summary>
        /// Creates the DB, the config and the forms, and hosts each form in its dock panel. The
        /// item delegates start empty, so only this system's LayoutForm subscribes to them.
        /// </summary>
        public bool InitStockerSystem()
        {
            InsertItem = null;
            DeleteItem = null;
            ClearItem = null;

            DB = new DB();
            ConfigManager = new ConfigManager();

            LayoutForm = new LayoutForm();
            TableEditForm = new TableEditForm();
            TableListForm = new TableListForm();
            TableListForm.TopLevel = false;
            TableListForm.Dock = DockStyle.Fill;
            m_gridDataEdit = new PropertyGrid();
            m_gridDataEdit.Dock = DockStyle.Fill;

            ShowInPanel(MainForm.panelLayout, LayoutForm);
            ShowInPanel(MainForm.panelTableEdit, TableEditForm);
            ShowInPanel(MainForm.panelUnitList, TableListForm);
            ShowInPanel(MainForm.panelDataEdit, m_gridDataEdit);

            TableListForm.InitTreeView();
            return true;
        }

        private static void ShowInPanel(DockPanel panel, Control control)
        {
            panel.ControlContainer.Controls.Add(control);
            control.Show();
        }

        /// <summary>
        /// Shows the selected items in the Data Edit panel.
        /// </summary>
        public static void ControlsSelected(List<Control> controls)
        {
            System.m_gridDataEdit.SelectedObjects = controls.ToArray();
        }

        public void ClearConfig()
        {
            ConfigManager.CraneItems.Clear();
            ConfigManager.PortItems.Clear();
            ConfigManager.ShelfItems.Clear();
            ConfigManager.LabelItems.Clear();
        }

        public bool LoadConfig(string fileName, ref string error)
        {
            try
            {
                if (Lib.LoadObjectFromXml(ConfigManager, fileName)) return true;
                error = "File not found.";
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return false;
        }

        public bool SaveConfig(string fileName, ref string error)
        {
            try
            {
                if (Lib.SaveObjectToXml(ConfigManager, fileName)) return true;
                error = "File not saved.";
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            return false;
        }
    }
}
