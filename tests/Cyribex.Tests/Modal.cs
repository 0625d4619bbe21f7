using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Cyribex.Tests
{
    /// <summary>
    /// Works a form as a person at the screen would: answers the next modal window (an edit dialog
    /// or a message box) from a timer that runs inside its modal loop. Needs a display (xvfb-run).
    /// </summary>
    public static class Modal
    {
        /// <summary>
        /// Runs open, which shows modal windows one after another, and answers each in turn; a
        /// failure in an answer closes its window and is thrown here.
        /// </summary>
        public static void Answer(Action open, params Action<Form>[] answers)
        {
            Exception failure = null;
            Form answered = null;
            int next = 0;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (top != null && top != answered)
                {
                    answered = top;
                    Action<Form> answer = answers[next++];
                    if (next == answers.Length)
                    {
                        timer.Dispose();
                    }
                    try
                    {
                        answer(top);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        top.Close();
                    }
                }
            };
            timer.Start();
            open();
            timer.Dispose();
            if (failure != null)
            {
                throw new InvalidOperationException("answering " + failure.Message, failure);
            }
        }

        public static T Get<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Type(Control form, string name, string text)
        {
            Get<Control>(form, name).Text = text;
        }

        /// <summary>Clicks a button of a message box, or a toolbar button of a form, by its text.</summary>
        public static void Click(Form form, string text)
        {
            Button button = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == text);
            if (button != null)
            {
                button.PerformClick();
                return;
            }
            form.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == text).PerformClick();
        }

        /// <summary>Runs open, which shows a message box, answers it with OK and returns its text.</summary>
        public static string Message(Action open)
        {
            string message = null;
            Answer(open, box => { message = Text(box); Click(box, "OK"); });
            return message;
        }

        /// <summary>The text of a message box (Mono's message box form keeps it in a field).</summary>
        public static string Text(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        public static T Field<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return (T)field.GetValue(form);
                }
            }
            throw new MissingFieldException(name);
        }
        /// <summary>Presses a tool strip button of a form and picks the row with this ID from the list it shows.</summary>
        public static void Pick(Form form, string button, string id)
        {
            Answer(() => Field<ToolStripButton>(form, button).PerformClick(), f =>
            {
                DataGridView grid = Get<DataGridView>(f, "grdTechnic");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ID"].Value.ToString() == id).Cells["ID"];
                f.GetType().GetMethod("SelectTechnic", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            });
        }

        /// <summary>Types into a cell of a grid as the operator does.</summary>
        public static void Edit(DataGridView grid, int row, string column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }
    }
}
