using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The program keeps its state in StockerSystem's static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StockerMapEditor.Tests
{
    /// <summary>
    /// Starts the program's main form and answers the windows that a handler opens.
    /// </summary>
    static class Ui
    {
        public static MainForm Start()
        {
            MainForm form = new MainForm();
            Assert.True(form.InitializeUserApp());
            return form;
        }

        /// <summary>
        /// A DataSet with a Crane, Port, Shelf and Label table, each with X, Y, W and H columns,
        /// mapped by the config to Left, Top, Width and Height.
        /// </summary>
        public static void LoadMapData()
        {
            DataSet ds = StockerSystem.DB.DataBase;
            ConfigManager config = StockerSystem.ConfigManager;
            foreach (var kind in new[] {
                Tuple.Create("Crane", config.CraneItems), Tuple.Create("Port", config.PortItems),
                Tuple.Create("Shelf", config.ShelfItems), Tuple.Create("Label", config.LabelItems) })
            {
                DataTable table = ds.Tables.Add(kind.Item1);
                string[,] map = { { "X", "Left" }, { "Y", "Top" }, { "W", "Width" }, { "H", "Height" } };
                for (int i = 0; i < 4; i++)
                {
                    table.Columns.Add(map[i, 0], typeof(int));
                    kind.Item2.Add(new ConfigItem { Key = map[i, 0], TableName = kind.Item1, ColumnName = map[i, 0], PropertyName = map[i, 1] });
                }
            }
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return info.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Passes a key message (WM_KEYDOWN 0x100 or WM_KEYUP 0x101) through the form's key preview
        /// with Ctrl held down. Mono's X11 driver reads ModifierKeys from its key state table.
        /// </summary>
        public static void CtrlKey(Form form, int msg, Keys key)
        {
            object keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11")
                .GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            byte[] state = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(keyboard);
            state[(int)Keys.ControlKey] = 0x80;
            try
            {
                Call(form, "ProcessKeyPreview", Message.Create(form.Handle, msg, (IntPtr)key, IntPtr.Zero));
            }
            finally
            {
                state[(int)Keys.ControlKey] = 0;
            }
        }

        public static T Find<T>(Control parent) where T : Control
        {
            foreach (Control ctl in parent.Controls)
            {
                if (ctl is T) return (T)ctl;
                T found = Find<T>(ctl);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Runs call; each window it opens gets the next answer, and one past the answers is
        /// cancelled. Returns the captions of the windows seen, in order.
        /// </summary>
        public static List<string> Answer(Action call, params Action<Form>[] answers)
        {
            List<Form> known = Application.OpenForms.Cast<Form>().ToList();
            List<string> seen = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !known.Contains(f) && f.Visible);
                if (form == null) return;
                known.Add(form);
                seen.Add(form.Text);
                if (seen.Count <= answers.Length) answers[seen.Count - 1](form);
                else form.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            try
            {
                call();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        public static Action<Form> Reply(DialogResult result)
        {
            return form => form.DialogResult = result;
        }

        public static Action<Form> TypeName(string name)
        {
            return form =>
            {
                Find<TextBox>(form).Text = name;
                form.DialogResult = DialogResult.OK;
            };
        }
    }
}
