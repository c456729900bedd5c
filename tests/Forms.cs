using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UART2CAN_Utility;
using Module = UART2CAN_Utility.Stubs.Module;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UART2CAN_Utility.Tests
{
    /// <summary>Drives the program's forms as a user would, by control name.</summary>
    public static class Forms
    {
        private const BindingFlags Instance = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static ToolStripItem MenuItem(Form form, string name)
        {
            return form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().ToArray()
                .SelectMany(item => new[] { item }.Concat(item.DropDownItems.Cast<ToolStripItem>().ToArray()))
                .Single(item => item.Name == name);
        }

        /// <summary>A setting control's value: a list's index, a box's check or a text.</summary>
        public static string Value(Control form, string name)
        {
            Control control = Find<Control>(form, name);
            if (control is ComboBox)
                return ((ComboBox)control).SelectedIndex.ToString();
            if (control is CheckBox)
                return ((CheckBox)control).Checked.ToString();
            return control.Text;
        }

        public static void SetValues(Control form, string[,] values)
        {
            for (int i = 0; i < values.GetLength(0); i++)
            {
                Control control = Find<Control>(form, values[i, 0]);
                if (control is ComboBox)
                    ((ComboBox)control).SelectedIndex = int.Parse(values[i, 1]);
                else if (control is CheckBox)
                    ((CheckBox)control).Checked = bool.Parse(values[i, 1]);
                else if (control is NumericUpDown) // Mono takes a typed text as the value only on leaving the box.
                    ((NumericUpDown)control).Value = decimal.Parse(values[i, 1]);
                else
                    control.Text = values[i, 1];
            }
        }

        public static void AssertValues(Control form, string[,] values)
        {
            for (int i = 0; i < values.GetLength(0); i++)
                Assert.Equal(values[i, 0] + "=" + values[i, 1], values[i, 0] + "=" + Value(form, values[i, 0]));
        }

        /// <summary>Adds specific CAN IDs as a user does: 8 digits are 29-bit, else 11-bit.</summary>
        public static List<string> AddIds(Configuation form, params string[] ids)
        {
            return Answer(() =>
            {
                foreach (string id in ids)
                {
                    Find<RadioButton>(form, id.Length == 8 ? "rdb29bitID" : "rdb11bitID").Checked = true;
                    Find<TextBox>(form, "tbSpecialCID").Text = id;
                    Click(Find<Button>(form, "btnAddSpecialCID"));
                }
            });
        }

        /// <summary>The filled rows of the specific CAN ID list, as "type id".</summary>
        public static string[] Ids(Configuation form)
        {
            return Find<DataGridView>(form, "dgvSpecialCIDList").Rows.Cast<DataGridViewRow>()
                .Where(row => row.Cells[0].Value != null)
                .Select(row => row.Cells[0].Value + " " + row.Cells[1].Value).ToArray();
        }

        /// <summary>Raises an event through the control's own On... method, as a user's action does.</summary>
        public static void Raise(object control, string onEvent)
        {
            control.GetType().GetMethod(onEvent, Instance, null, new[] { typeof(EventArgs) }, null).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static void Click(object control)
        {
            Raise(control, "OnClick");
        }

        private static T Member<T>(Type type, Func<Type, T> find) where T : MemberInfo
        {
            for (; type != null; type = type.BaseType)
            {
                T member = find(type);
                if (member != null)
                    return member;
            }
            return null;
        }

        public static object Field(object owner, string name)
        {
            return Member(owner.GetType(), t => t.GetField(name, Instance)).GetValue(owner);
        }

        public static void SetField(object owner, string name, object value)
        {
            Member(owner.GetType(), t => t.GetField(name, Instance)).SetValue(owner, value);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return Member(owner.GetType(), t => t.GetMethod(name, Instance)).Invoke(owner, args);
        }

        /// <summary>
        /// Runs action and answers the modal dialogs it opens: a message box is closed and its
        /// text kept, a file dialog gets the next of fileNames (cancelled when none is left), any
        /// other modal form is closed and its title kept. Returns the texts in order.
        /// </summary>
        public static List<string> Answer(Action action, params string[] fileNames)
        {
            List<string> texts = new List<string>();
            Queue<string> names = new Queue<string>(fileNames);
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", Instance);
                    FieldInfo owner = form.GetType().GetField("owner", Instance);
                    if (owner != null && owner.GetValue(form) is FileDialog)
                    {
                        FileDialog dialog = (FileDialog)owner.GetValue(form);
                        if (names.Count > 0)
                        {
                            ((ComboBox)Field(dialog, "fileNameComboBox")).Text = names.Dequeue();
                            Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                        }
                        else
                        {
                            Call(dialog, "OnClickCancelButton", null, EventArgs.Empty);
                        }
                        continue;
                    }
                    texts.Add(text != null ? (string)text.GetValue(form) : form.Text);
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }
    }

    /// <summary>A test with the module stand-in linked as COM1 in the current folder.</summary>
    public abstract class ModuleTest : IDisposable
    {
        protected readonly Module Module;

        protected ModuleTest() : this("2.10")
        {
        }

        protected ModuleTest(string version)
        {
            Module = new Module(version);
            Module.Start("COM1");
        }

        /// <summary>Opens the configuration window from the main window, as the program does.</summary>
        protected Configuation OpenConfiguration()
        {
            ConverterUtility main = new ConverterUtility();
            main.Show();
            Forms.Click(Forms.Find<Button>(main, "btnConfiguration"));
            return Application.OpenForms.OfType<Configuation>().Last();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            Module.Stop();
        }
    }
}
