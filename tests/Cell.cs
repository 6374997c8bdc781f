using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AbbRapid.TeachPendant;
using TxHost;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AbbRapid.Tests
{
    /// <summary>Opens the sample cell as the host does, and reads and drives the teach pendant's views.</summary>
    static class Cell
    {
        public static readonly string File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.cell");

        public static CUiAbbRapidTeachPendant Open() { return (CUiAbbRapidTeachPendant)CTxHost.Open(File); }

        public static string[] Rows(Control editor)
        {
            return editor.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text).ToArray();
        }

        public static CApAbbRapidTeachPendant App(CUiAbbRapidTeachPendant form) { return (CApAbbRapidTeachPendant)Field(form, "m_app"); }

        /// <summary>Reads a field that the plug-in or the host keeps to itself.</summary>
        public static object Field(object owner, string name)
        {
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null) return field.GetValue(owner);
            }
        }

        public static void Click(Control parent, string button) { ((Button)parent.Controls.Find(button, true).Single()).PerformClick(); }

        /// <summary>Clicks a button that pops up a menu, closes the menu once it is shown and returns it.</summary>
        public static ContextMenu PopUp(Form dialog, string button, string menuField)
        {
            dialog.BeginInvoke((Action)(() => typeof(ContextMenu).GetMethod("Hide", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field(dialog, menuField), null)));
            Click(dialog, button);
            Application.DoEvents();
            return (ContextMenu)Field(dialog, menuField);
        }

        public static ListBox List(CUiAbbRapidTeachPendant form) { return form.LocationBrowserControl.Controls.OfType<ListBox>().Single(); }

        /// <summary>Selects the browser rows with these names, one after the other, as a user does.</summary>
        public static void Select(CUiAbbRapidTeachPendant form, params string[] names)
        {
            ListBox list = List(form);
            list.ClearSelected();
            foreach (string name in names)
                list.SetSelected(list.Items.Cast<dynamic>().ToList().FindIndex(item => item.Name == name), true);
        }
    }
}
