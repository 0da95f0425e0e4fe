using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using I_7565_FD_Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace I7565FDUtility.Tests
{
    /// <summary>
    /// Acts on the real windows as a user does: finds controls by name, clicks, and pumps
    /// messages while the worker threads Invoke onto this thread.
    /// </summary>
    static class Ui
    {
        public static T Find<T>(Control root, string name) where T : Control
        {
            Control[] found = root.Controls.Find(name, true);
            Assert.True(found.Length > 0, "no control " + name);
            return (T)found[0];
        }

        public static ToolStripMenuItem Menu(Form form, string name)
        {
            return Items(form.Controls.OfType<MenuStrip>().First().Items).First(i => i.Name == name);
        }

        private static IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                yield return item;
                foreach (ToolStripMenuItem sub in Items(item.DropDownItems))
                {
                    yield return sub;
                }
            }
        }

        /// <summary>Brings up the tab pages that hold the button, as a user must, and clicks it.</summary>
        public static void Click(Control root, string button)
        {
            Find<Button>(Reveal(root, button), button).PerformClick();
        }

        public static Control Reveal(Control root, string name)
        {
            for (Control p = Find<Control>(root, name).Parent; p != null; p = p.Parent)
            {
                if (p is TabPage)
                {
                    ((TabControl)p.Parent).SelectedTab = (TabPage)p;
                }
            }
            return root;
        }

        public static void Pump(int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static void WaitFor(Func<bool> done, string what, int timeoutMs = 10000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(sw.ElapsedMilliseconds < timeoutMs, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>Sets a text box as typing does, then leaves it (the Leave handlers pad and clamp).</summary>
        public static void Type(Control root, string box, string text)
        {
            TextBox tb = Find<TextBox>(root, box);
            tb.Text = text;
            Raise(tb, "OnLeave", EventArgs.Empty);
        }

        /// <summary>Types keys into an emptied text box as the keyboard does (its KeyPress handler may drop them), then leaves it.</summary>
        public static void Keys(Control root, string box, string keys)
        {
            TextBox tb = Find<TextBox>(root, box);
            tb.Text = "";
            foreach (char c in keys)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                Raise(tb, "OnKeyPress", e);
                if (!e.Handled)
                {
                    tb.Text += c;
                }
            }
            Raise(tb, "OnLeave", EventArgs.Empty);
        }

        public static void Select(Control root, string combo, int index)
        {
            Find<ComboBox>(root, combo).SelectedIndex = index;
        }

        /// <summary>A click on a grid cell, as the CellClick handlers see it.</summary>
        public static void ClickCell(Control root, string grid, int row)
        {
            Raise(Find<DataGridView>(root, grid), "OnCellClick", new DataGridViewCellEventArgs(0, row));
        }

        /// <summary>The Language menu items act on MouseUp.</summary>
        public static void MouseUp(ToolStripItem item)
        {
            Raise(item, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        public static void Raise(object target, string method, EventArgs args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null,
                                       new[] { args.GetType() }, null).Invoke(target, new object[] { args });
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static string Cell(Control root, string grid, int row, int col)
        {
            return Convert.ToString(Find<DataGridView>(root, grid).Rows[row].Cells[col].Value);
        }
    }

    /// <summary>
    /// Answers the modal dialogs a click opens, in order. Message boxes are recorded and closed
    /// with their first button; other dialogs get the next queued answer.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        public readonly List<string> Messages = new List<string>();

        public Dialogs()
        {
            timer.Interval = 50;
            timer.Tick += delegate { Answer(); };
            timer.Start();
        }

        public Dialogs Then(Action<Form> answer)
        {
            answers.Enqueue(answer);
            return this;
        }

        /// <summary>Types a path into a file dialog and presses its Open or Save button.</summary>
        public Dialogs File(string path)
        {
            return Then(d =>
            {
                Control[] all = All(d).ToArray();
                all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                all.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        public string LastMessage
        {
            get { return Messages.Count > 0 ? Messages[Messages.Count - 1] : null; }
        }

        private void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible || seen.Contains(form))
                {
                    continue;
                }
                seen.Add(form);
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    Form box = form;
                    form.BeginInvoke((Action)(() => box.Controls.OfType<Button>().First().PerformClick()));
                }
                else if (answers.Count > 0)
                {
                    Action<Form> answer = answers.Dequeue();
                    Form dialog = form;
                    form.BeginInvoke((Action)(() => answer(dialog)));
                }
            }
        }

        private static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control k in All(c))
                {
                    yield return k;
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// The main window as a user starts it: it opens, the Connect dialog comes up and is
    /// answered (by default: Connect with the dialog's defaults).
    /// </summary>
    sealed class Session : IDisposable
    {
        public readonly Dialogs Dialogs = new Dialogs();
        public readonly mainForm Main;

        public Session(Action<Form> connect = null)
        {
            Dialogs.Then(connect ?? (d => Ui.Click(d, "btnConnect")));
            Main = new mainForm();
            Main.Show();
            Ui.WaitFor(() => Ui.Field(Main, "frmConnect") != null && !((Form)Ui.Field(Main, "frmConnect")).Visible, "the Connect dialog");
            Ui.Pump(300);
        }

        public Control this[string name]
        {
            get { return Main.Controls.Find(name, true)[0]; }
        }

        /// <summary>Brings up the port tab that holds the control and tells whether it shows.</summary>
        public bool Shown(string name)
        {
            Ui.Reveal(Main, name);
            Ui.Pump(20);
            return this[name].Visible;
        }

        public ToolStripMenuItem Menu(string name)
        {
            return Ui.Menu(Main, name);
        }

        /// <summary>Adds a row to a port's send list through the input controls and Add.</summary>
        public void AddFrame(int port, int mode, string id, int fdf, int dlcIndex, string data, string timer, int rtr = 0)
        {
            string p = "_P" + port + "_";
            Ui.Select(Main, "cboSendMsg" + p + "Mode", mode);
            Ui.Select(Main, "cboSendMsg" + p + "FDF", fdf);
            Ui.Select(Main, "cboSendMsg" + p + "DLC", dlcIndex);
            Ui.Select(Main, "cboSendMsg" + p + "RTR", rtr);
            Ui.Type(Main, "txtSendMsg" + p + "ID", id);
            Ui.Find<TextBox>(Main, "txtSendMsg" + p + "Data").Text = data;
            Ui.Type(Main, "txtSendMsg" + p + "Timer", timer);
            Ui.Click(Main, "btnSendMsg" + p + "Add");
        }

        public int RxRows(int port)
        {
            return Ui.Find<DataGridView>(Main, "dgvRecvMsg_P" + port).RowCount;
        }

        public void Dispose()
        {
            if (!Main.IsDisposed)
            {
                if (Main.SelectedDeviceOpen)
                {
                    Main.tspDisconnect_Click(null, null);
                }
                Main.Dispose();
            }
            else if (Main.SelectedDeviceOpen)
            {
                // File > Exit ends the program; the module closes with the process.
                CAN_FD_Net.CAN_FD.CANFD_CloseDevice(Main.CANFD_DEVID);
            }
            Dialogs.Dispose();
            Ui.Pump(50);
        }
    }
}
