using System;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EasyFactor.Tests
{
    /// <summary>Reaches a form's controls as a user would: a named field of the form, a button by its text.</summary>
    internal static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>A command on the open main connection (the OleDb stand-in's types are not named here: System.Data
        /// holds types of the same names).</summary>
        public static DbCommand Command(string sql, params object[] parameters)
        {
            DbCommand command = DataAccess.DatabaseHelper.MainConnection.CreateCommand();
            command.CommandText = sql;
            foreach (object value in parameters)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.Value = value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        public static void Click(Control root, string text)
        {
            Button button = All(root).OfType<Button>().First(b => b.Text == text);
            button.PerformClick();
        }

        /// <summary>A panel shown in a form of its own, as the settings window hosts it.</summary>
        public static Form Host(Control panel)
        {
            var form = new Form();
            panel.Dock = DockStyle.Fill;
            form.Controls.Add(panel);
            form.Show();
            return form;
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }
    }
}
