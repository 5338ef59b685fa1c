using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Com.Vars;
using ControlExs.ControlExs.DataGridView;
using EleInvoMgmtProfession;
using ElneTo.DatabaseHelp;
using SQLiteUtil;
using Xunit;

namespace EleInvoicePrint.Tests
{
    /// <summary>
    /// Drives windows the way a user does: on an STA thread, through their own handlers and controls.
    /// </summary>
    static class Ui
    {
        const BindingFlags Priv = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Runs a test body on its own STA thread, the way a window's thread runs.
        /// </summary>
        public static void Run(Action body)
        {
            Exception err = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                UiQueue.Add(() =>
                {
                    try { body(); }
                    catch (Exception ex) { err = ex; }
                    finally
                    {
                        //the body's windows are finalized now, while nothing draws: libgdiplus may free a font twice
                        //when the finalizer thread deletes fonts beside the window thread's own font work
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        done.Set();
                    }
                });
                done.WaitOne();
            }
            if (err != null)
            {
                ExceptionDispatchInfo.Capture(err is TargetInvocationException && err.InnerException != null ? err.InnerException : err).Throw();
            }
        }

        //Mono's Windows Forms serves one UI thread well (its timers and posts go to the first one): every body runs
        //on this one thread, as every window of the program runs on its one main thread
        static readonly System.Collections.Concurrent.BlockingCollection<Action> UiQueue = StartUiThread();

        static System.Collections.Concurrent.BlockingCollection<Action> StartUiThread()
        {
            var queue = new System.Collections.Concurrent.BlockingCollection<Action>();
            Thread t = new Thread(() =>
            {
                foreach (Action a in queue.GetConsumingEnumerable())
                {
                    a();
                }
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            return queue;
        }

        /// <summary>
        /// Lets the window's queued events run for a while.
        /// </summary>
        public static void Pump(int ms = 200)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Priv).GetValue(owner);
        }

        /// <summary>
        /// Calls a window's event handler by name, as its control would.
        /// </summary>
        public static void Call(object owner, string handler, object args = null)
        {
            try
            {
                MethodInfo m = owner.GetType().GetMethod(handler, Priv);
                if (args == null && m.GetParameters()[1].ParameterType == typeof(EventArgs))
                {
                    args = EventArgs.Empty;
                }
                m.Invoke(owner, new object[] { null, args });
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        /// <summary>
        /// Raises a control's event through its own OnXxx method, as the control does on a user's action.
        /// </summary>
        public static void Raise(Control c, string onEvent, EventArgs e)
        {
            try
            {
                c.GetType().GetMethod(onEvent, Priv, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
            Pump(50);
        }

        /// <summary>
        /// Picks a date as a user does under Mono: a click on the picker's arrow opens its calendar, a click on a
        /// day selects the date and closes the calendar.
        /// </summary>
        public static void PickDate(DateTimePicker dtp, DateTime date)
        {
            Raise(dtp, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, dtp.Width - 5, dtp.Height / 2, 0));
            MonthCalendar calendar = (MonthCalendar)typeof(DateTimePicker).GetField("month_calendar", Priv).GetValue(dtp);
            Assert.True(calendar.Visible);
            calendar.SetDate(date);
            Raise(calendar, "OnDateSelected", new DateRangeEventArgs(date, date));
        }

        /// <summary>
        /// Clicks an item in a combo box's dropped-down list, as Mono's list takes a user's click.
        /// </summary>
        public static void PickFromList(ComboBox cb, object item)
        {
            Assert.True(cb.DroppedDown);
            Control list = (Control)typeof(ComboBox).GetField("listbox_ctrl", Priv).GetValue(cb);
            int y = cb.Items.IndexOf(item) * cb.ItemHeight + cb.ItemHeight / 2;
            Raise(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, y, 0));
        }

        /// <summary>
        /// A right click on a grid's cell; returns the context menu it brought up (null when none).
        /// </summary>
        public static ContextMenuStrip RightClick(DataGridView dgv, int col, int row)
        {
            System.Drawing.Rectangle r = dgv.GetCellDisplayRectangle(col, row, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Right, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            Raise(dgv, "OnMouseDown", e);
            Raise(dgv, "OnMouseUp", e);
            return FindOpenMenu(dgv.FindForm());
        }

        static ContextMenuStrip FindOpenMenu(Form owner)
        {
            foreach (FieldInfo fi in owner.GetType().GetFields(Priv).Where(x => x.FieldType == typeof(ContextMenuStrip)))
            {
                ContextMenuStrip m = (ContextMenuStrip)fi.GetValue(owner);
                if (m != null && m.Visible)
                {
                    return m;
                }
            }
            return null;
        }

        /// <summary>
        /// A double click on a grid row's header: a click that selects the row, then the double click.
        /// </summary>
        public static void DoubleClickRowHeader(DataGridView dgv, int row)
        {
            System.Drawing.Rectangle r = dgv.GetCellDisplayRectangle(-1, row, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            Raise(dgv, "OnMouseDown", e);
            Raise(dgv, "OnMouseUp", e);
            Raise(dgv, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, e.X, e.Y, 0));
        }

        /// <summary>
        /// A click on a tab's header.
        /// </summary>
        public static void ClickTab(TabControl tc, TabPage page)
        {
            System.Drawing.Rectangle r = tc.GetTabRect(tc.TabPages.IndexOf(page));
            Raise(tc, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0));
        }

        /// <summary>
        /// A click on the close cross of the selected tab's header, the mouse moved there and back: TabControlEx reads
        /// where the mouse is and shifts it by (2, -8) before it looks for the cross (12 x 12 px, 16 px in from the
        /// tab's right edge and 5 px down).
        /// </summary>
        public static void CloseSelectedTab(TabControl tc)
        {
            System.Drawing.Rectangle r = tc.GetTabRect(tc.SelectedIndex);
            System.Drawing.Point p = new System.Drawing.Point(r.Right - 12, r.Y + 19);
            System.Drawing.Point away = Cursor.Position;
            Cursor.Position = tc.PointToScreen(p);
            Raise(tc, "OnMouseEnter", EventArgs.Empty);
            Raise(tc, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Cursor.Position = away;
        }

        /// <summary>
        /// Window types a test drives itself while they are open modally; DialogAnswerer leaves them open.
        /// </summary>
        public static readonly HashSet<Type> Driven = new HashSet<Type>();

        /// <summary>
        /// Runs open (which shows a window of type T with ShowDialog), drives the window with body once it is
        /// shown, then closes it.
        /// </summary>
        public static void Modal<T>(Action open, Action<T> body) where T : Form
        {
            Exception err = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                //while the program's loading window is up a user can touch no other window
                if (f == null || Application.OpenForms.Cast<Form>().Any(x => x.GetType().Name == "LoadingForm"))
                {
                    return;
                }
                timer.Stop();
                //driven from a message, not from the tick: Mono fires timers inside its wait for a message, and a
                //modal loop sees its window closed only after a message; closed from a tick, it may wait for ever
                f.BeginInvoke((Action)(() =>
                {
                    Application.DoEvents();     //the window's Shown handlers
                    try { body(f); }
                    catch (Exception ex) { err = ex; }
                    if (!f.IsDisposed && f.Visible)
                    {
                        f.Close();
                    }
                }));
            };
            Driven.Add(typeof(T));
            try
            {
                timer.Start();
                open();
            }
            finally
            {
                Driven.Remove(typeof(T));
                timer.Dispose();
            }
            if (err != null)
            {
                ExceptionDispatchInfo.Capture(err is TargetInvocationException && err.InnerException != null ? err.InnerException : err).Throw();
            }
        }
    }

    /// <summary>
    /// The main window started as Program.Main starts it, from the program's folder (the test output folder,
    /// which holds what ships beside the exe).
    /// </summary>
    static class MainWindow
    {
        public static Form1 Start(string site = "http://127.0.0.1:8090")
        {
            //the vendor's site is the stand-in's address on this machine: no test calls an outside address
            GlobalVars.FyWebSite = site;
            Form1 f = new Form1();
            f.Show();
            Ui.Pump(500);
            return f;
        }

        /// <summary>
        /// Types a job number and password on the login page and presses 登录.
        /// </summary>
        public static void LogIn(Form1 f, string jobNo, string psw)
        {
            Ui.Get<TextBox>(f, "UserJobNoTb").Text = jobNo;
            Ui.Get<TextBox>(f, "UserPswTb").Text = psw;
            WaitForName(f);
            Ui.Get<Button>(f, "LoginBtn").PerformClick();
            Ui.Pump();
        }

        /// <summary>
        /// Waits, as the user does, for the name the login page looks up 1.5 s after a job number is typed
        /// (timer2, whose query runs in a loading window's thread beside whatever the tests drive meanwhile).
        /// </summary>
        public static void WaitForName(Form1 f)
        {
            while (Ui.Get<System.Windows.Forms.Timer>(f, "timer2").Enabled)
            {
                Ui.Pump(50);
            }
        }

        /// <summary>
        /// 注销 is on the home page: the user goes back there and presses it.
        /// </summary>
        public static void LogOut(Form1 f)
        {
            Ui.Get<TabControl>(f, "MainTabControl").SelectedTab = Ui.Get<TabPage>(f, "HomePage");
            Ui.Pump(50);
            Ui.Call(f, "LogoutPb_Click");
        }

        /// <summary>
        /// The administrator adds an account on the accounts page: clears the page, types the account's fields,
        /// ticks the named permission boxes and presses 添加.
        /// </summary>
        public static void AddAccount(Form1 f, string jobNo, string name, string psw, string email, params string[] permBoxes)
        {
            Ui.Call(f, "UserMgmtBtnPb_Click");
            Ui.Call(f, "button44_Click");
            Ui.Get<TextBox>(f, "UserMgmtUserIdTb").Text = jobNo;
            Ui.Get<TextBox>(f, "UserMgmtUserNameTb").Text = name;
            Ui.Get<TextBox>(f, "UserMgmtUserPswTb").Text = psw;
            Ui.Get<TextBox>(f, "UserMgmtUserEmailTb").Text = email;
            foreach (string box in permBoxes)
            {
                Ui.Get<CheckBox>(f, box).Checked = true;
            }
            using (var dlg = new DialogAnswerer())
            {
                Ui.Get<Button>(f, "AddOperInfoBtn").PerformClick();
                Ui.Pump(100);
                Assert.Contains(dlg.Texts, t => t.Contains("添加成功"));
            }
        }

        public static void Close(Form1 f)
        {
            using (new DialogAnswerer(DialogResult.Yes))
            {
                f.Close();
                Ui.Pump();
            }
        }
    }

    /// <summary>
    /// Answers the modal dialogs a window opens while a handler runs: keeps each dialog's text, closes message
    /// boxes with the next queued result (Yes/OK when none is queued) and fills file and folder dialogs with the
    /// next queued path (cancels them when none is queued).
    /// </summary>
    class DialogAnswerer : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public readonly Queue<DialogResult> Results = new Queue<DialogResult>();
        public readonly Queue<string> FilePaths = new Queue<string>();
        readonly Dictionary<Form, DateTime> Answered = new Dictionary<Form, DateTime>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public DialogAnswerer(params DialogResult[] results)
        {
            foreach (DialogResult r in results)
            {
                Results.Enqueue(r);
            }
            timer.Interval = 50;
            timer.Tick += Answer;
            timer.Start();
        }

        void Answer(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.IsDisposed || !f.Visible || !f.Modal || Ui.Driven.Contains(f.GetType()) || f.GetType().Name == "LoadingForm")
                {
                    continue;
                }
                if (Drive != null && Drive(f))
                {
                    continue;
                }
                FieldInfo ownerFld = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                FileDialog fd = ownerFld == null ? null : ownerFld.GetValue(f) as FileDialog;
                FolderBrowserDialog fbd = ownerFld == null ? null : ownerFld.GetValue(f) as FolderBrowserDialog;
                if (fd != null || fbd != null)
                {
                    Button ok = fd == null ? null : (Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fd);
                    DateTime pressed;
                    if (Answered.TryGetValue(f, out pressed))
                    {
                        //its open/save button is being pressed; Mono may drop a click that comes while the dialog fills
                        //itself: pressed again after a while, unless a box that the click opened is up
                        if (DateTime.Now - pressed > TimeSpan.FromSeconds(1) && Application.OpenForms.Cast<Form>().Last(x => x.Visible) == f)
                        {
                            Answered[f] = DateTime.Now;
                            f.BeginInvoke((Action)ok.PerformClick);
                        }
                        continue;
                    }
                    Answered[f] = DateTime.MaxValue;
                    Texts.Add("[file] " + f.Text);
                    //cancelled or filled from a message too, as a message box is answered
                    if (FilePaths.Count == 0)
                    {
                        f.BeginInvoke((Action)(() => f.DialogResult = DialogResult.Cancel));
                        continue;
                    }
                    if (fbd != null)
                    {
                        fbd.SelectedPath = FilePaths.Dequeue();
                        f.BeginInvoke((Action)(() => f.DialogResult = DialogResult.OK));
                        continue;
                    }
                    //Mono's file dialog starts in the desktop folder and refuses to save where that is missing
                    string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    if (desktop != "")
                    {
                        Directory.CreateDirectory(desktop);
                    }
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fd)).Text = FilePaths.Dequeue();
                    //clicked after this tick, so that a message box the dialog opens on the click is answered too
                    Answered[f] = DateTime.Now;
                    f.BeginInvoke((Action)ok.PerformClick);
                    continue;
                }
                if (Pending.Add(f))
                {
                    if (!Seen.ContainsKey(f))
                    {
                        Seen[f] = DateTime.Now;
                        Texts.Add(TextOf(f));
                    }
                    //answered from a message, as Ui.Modal drives its window
                    f.BeginInvoke((Action)(() => AnswerBox(f)));
                }
            }
        }

        readonly HashSet<Form> Pending = new HashSet<Form>();
        readonly Dictionary<Form, DateTime> Seen = new Dictionary<Form, DateTime>();

        /// <summary>
        /// A button's click, as PerformClick gives it once the button can take focus.
        /// </summary>
        static void Click(Button b)
        {
            typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, new object[] { EventArgs.Empty });
        }

        void AnswerBox(Form f)
        {
            try
            {
                Button queued = Buttons.Count > 0 ? Labelled(f, Buttons.Peek()) : null;
                DialogResult r = Results.Count > 0 ? Results.Peek() : DialogResult.Yes;
                Button btn = queued ?? ButtonFor(f, r);
                if (btn != null && !btn.Enabled)
                {
                    if (DateTime.Now - Seen[f] < TimeSpan.FromSeconds(2))
                    {
                        //now and then a box is still disabled when it is first seen (Mono's ShowDialog disables every
                        //enabled open window for a while): answered at a later tick, as a user waits for it
                        return;
                    }
                    //a user can't press a disabled button: the box is closed unanswered and the test fails with its text
                    Failures.Add(TextOf(f));
                    f.DialogResult = DialogResult.Cancel;
                    return;
                }
                if (queued != null)
                {
                    Buttons.Dequeue();
                }
                else if (Results.Count > 0)
                {
                    Results.Dequeue();
                }
                if (btn != null)
                {
                    Click(btn);
                }
                else
                {
                    f.DialogResult = r;
                }
            }
            finally
            {
                Pending.Remove(f);
            }
        }

        readonly List<string> Failures = new List<string>();

        /// <summary>
        /// The program's own message box (MessageBoxEx) takes its answer only from a click on the button
        /// labelled with it: the button of that label, when the dialog has one.
        /// </summary>
        static Button ButtonFor(Form f, DialogResult r)
        {
            switch (r)
            {
                case DialogResult.Yes: return Labelled(f, "是");
                case DialogResult.No: return Labelled(f, "否");
                case DialogResult.OK: return Labelled(f, "确定");
                case DialogResult.Cancel: return Labelled(f, "取消");
                default: return null;
            }
        }

        static Button Labelled(Form f, string label)
        {
            Stack<Control> todo = new Stack<Control>(f.Controls.Cast<Control>());
            while (todo.Count > 0)
            {
                Control c = todo.Pop();
                if (c is Button && c.Text == label && c.Visible)
                {
                    return (Button)c;
                }
                foreach (Control x in c.Controls)
                {
                    todo.Push(x);
                }
            }
            return null;
        }

        static string TextOf(Form f)
        {
            List<string> parts = new List<string> { f.Text };
            Stack<Control> todo = new Stack<Control>(f.Controls.Cast<Control>());
            while (todo.Count > 0)
            {
                Control c = todo.Pop();
                if (!string.IsNullOrEmpty(c.Text))
                {
                    parts.Add(c.Text);
                }
                foreach (Control x in c.Controls)
                {
                    todo.Push(x);
                }
            }
            //Mono's MessageBox draws its text instead of using a Label
            foreach (FieldInfo fi in f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(string)))
            {
                parts.Add((string)fi.GetValue(f));
            }
            return string.Join("\n", parts.Where(p => !string.IsNullOrEmpty(p)));
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            if (Failures.Count > 0)
            {
                Assert.Fail("A message box's button was still disabled after 2 s: " + string.Join("; ", Failures));
            }
        }

        /// <summary>
        /// Works a modal window instead of answering it: returns true for a window it has taken over.
        /// </summary>
        public Func<Form, bool> Drive;

        /// <summary>
        /// Labels of buttons to press, in turn, on dialogs that give their result only through their own buttons
        /// (MessageBoxEx with button texts of its own).
        /// </summary>
        public readonly Queue<string> Buttons = new Queue<string>();
    }
}
