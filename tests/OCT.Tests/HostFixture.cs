using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using OCTHost;

namespace OCT.Tests
{
    /// <summary>
    /// Runs the OCT host as a user starts it: Program.Main on its own STA thread, which runs Form1
    /// with Application.Run, on the boards of the stand-in (BoardStandIn; use it in the "Boards"
    /// collection). Starts from no saved settings and returns once the first timer tick has
    /// connected the boards and the connect events have been handled. Modal dialogs the host
    /// opens (message boxes, input and file dialogs) are recorded in Dialogs and closed with
    /// what Answer gives. Dispose closes the main window as a user does and waits for its thread.
    /// </summary>
    public class HostFixture : IDisposable
    {
        public const int Timeout = 60000;
        public Form1 Host;
        /// <summary>
        /// "caption: text" of each dialog closed so far
        /// </summary>
        public readonly List<string> Dialogs = new List<string>();
        /// <summary>
        /// Exceptions the GUI thread did not handle
        /// </summary>
        public readonly List<Exception> Errors = new List<Exception>();
        /// <summary>
        /// How an open dialog is closed; gets the dialog and its text. By default message boxes
        /// get OK and other dialogs Cancel.
        /// </summary>
        public Func<Form, string, DialogResult> Answer = (Dialog, Text) => IsMessageBox(Dialog) ? DialogResult.OK : DialogResult.Cancel;

        readonly Thread GuiThread;
        readonly Thread DialogWatcher;
        volatile bool Stopping;

        public HostFixture() : this(false)
        {
        }

        /// <summary>
        /// KeepSettings: starts on the settings the host before saved, as a restart does.
        /// </summary>
        protected HostFixture(bool KeepSettings)
        {
            if (!KeepSettings)
                using (RegistryKey Settings = Registry.CurrentUser.CreateSubKey(@"Software\Beldevio\OCTHost\")) ClearKey(Settings);
            Application.ThreadException += OnThreadException;
            GuiThread = new Thread(() =>
            {
                // Mono's WindowsFormsSynchronizationContext posts through one static control,
                // made on the first thread of the process that made a control; this host's GUI
                // thread is not that one, so the control is made anew here (BackgroundWorker
                // completions and the like reach this thread then).
                FieldInfo Poster = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
                if (Poster != null)
                {
                    var Control = new Control();
                    Control.CreateControl();
                    Poster.SetValue(null, Control);
                }
                try { typeof(Form1).Assembly.EntryPoint.Invoke(null, null); }
                catch (Exception e) { lock (Errors) Errors.Add(e); }
            }) { Name = "Host GUI", IsBackground = true };
            GuiThread.SetApartmentState(ApartmentState.STA);
            GuiThread.Start();
            DialogWatcher = new Thread(WatchDialogs) { Name = "Host dialogs", IsBackground = true };
            DialogWatcher.Start();
            try
            {
                WaitFor(() => (Host = OpenForm<Form1>()) != null, "the main window");
                WaitFor(() => !Get<bool>("InitFormDataAfterWindowCreation"), "the first timer tick");
                WaitIdle();
            }
            catch (Exception)
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Empties a registry key and its subkeys through an open key of the same name (with the
        /// trailing \ the host writes), so that Mono's cached copy of it, which a host before may
        /// still write back, is emptied too.
        /// </summary>
        static void ClearKey(RegistryKey Key)
        {
            foreach (string Name in Key.GetValueNames()) Key.DeleteValue(Name);
            foreach (string Name in Key.GetSubKeyNames())
            {
                using (RegistryKey SubKey = Key.OpenSubKey(Name + "\\", true)) ClearKey(SubKey);
            }
        }

        /// <summary>
        /// Waits until the device list rebuild that connect events start has ended.
        /// </summary>
        public void WaitIdle()
        {
            int IdleChecks = 0;
            WaitFor(() =>
            {
                IdleChecks = OnGui(f => Get<System.ComponentModel.BackgroundWorker>("backgroundWorker2").IsBusy) ? 0 : IdleChecks + 1;
                return IdleChecks >= 3;
            }, "the device list rebuild");
        }

        public void OnGui(Action<Form1> Action)
        {
            OnGui(f => { Action(f); return 0; });
        }

        /// <summary>
        /// Runs code on the GUI thread; its exception is thrown here as it was.
        /// </summary>
        public T OnGui<T>(Func<Form1, T> Function)
        {
            try
            {
                return (T)Host.Invoke(Function, Host);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// A field of the main form (a control or its state) by its name.
        /// </summary>
        public T Get<T>(string Name)
        {
            return Field<T>(Host, Name);
        }

        /// <summary>
        /// A field of any form or object by its name, public or not.
        /// </summary>
        public static T Field<T>(object Owner, string Name)
        {
            FieldInfo Info = Owner.GetType().GetField(Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (Info == null) throw new ArgumentException(Owner.GetType().Name + " has no field " + Name);
            return (T)Info.GetValue(Owner);
        }

        public string Text(string ControlName)
        {
            return OnGui(f => Get<Control>(ControlName).Text);
        }

        /// <summary>
        /// The newest shown form of a type (a dialog or window the host opened), or null; hidden ones
        /// (an earlier host's too) are left out.
        /// </summary>
        public T OpenForm<T>() where T : Form
        {
            try
            {
                return Application.OpenForms.OfType<T>().LastOrDefault(f => !f.IsDisposed && f.Visible);
            }
            catch (InvalidOperationException)
            {
                return null; // the list changed meanwhile
            }
        }

        public void Click(string ButtonName)
        {
            Click(Host, ButtonName);
        }

        /// <summary>
        /// Clicks a button of a form as a user does: its tab is brought up first, then the click
        /// runs on the GUI thread and returns when its handler has (dialogs it opens are closed
        /// meanwhile). A button the user cannot reach (hidden tab, disabled) throws.
        /// </summary>
        public void Click(Form Owner, string ButtonName)
        {
            OnGui(f =>
            {
                var TheButton = Field<Button>(Owner, ButtonName);
                ShowTabOf(TheButton);
                if (!TheButton.CanSelect) throw new InvalidOperationException(ButtonName + " cannot be clicked now");
                TheButton.PerformClick();
            });
        }

        /// <summary>
        /// Selects the tab page that holds the control, as a user does before using it.
        /// </summary>
        public void ShowTabOf(Control TheControl)
        {
            OnGui(f =>
            {
                for (Control c = TheControl; c != null; c = c.Parent)
                {
                    var Page = c as TabPage;
                    if (Page != null && Page.Parent is TabControl) ((TabControl)Page.Parent).SelectedTab = Page;
                }
            });
        }

        /// <summary>
        /// Turns engineering mode on as a user does: About.., Engineering Mode..., the password
        /// typed into the box, Engineering Mode On.
        /// </summary>
        public void EnterEngineeringMode()
        {
            Click("buttonAbout");
            Click(OpenForm<AboutForm>(), "buttonEngineeringMode");
            var Dialog = OpenForm<EngineeringModeForm>();
            OnGui(f => Field<TextBox>(Dialog, "textBoxPassword").Text = GlobalDefines.ENGINEERING_MODE_PASSWORD);
            Click(Dialog, "ButtonEngineeringModeOn");
        }

        public static bool IsMessageBox(Form Dialog)
        {
            return Dialog.GetType().Name == "MessageBoxForm";
        }

        /// <summary>
        /// Text of a dialog: Mono's message box keeps it in a field, other dialogs in their controls.
        /// </summary>
        static string DialogText(Form Dialog)
        {
            FieldInfo Field = Dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (Field != null) return (string)Field.GetValue(Dialog);
            var Texts = new List<string>();
            var Pending = new Queue<Control>(Dialog.Controls.Cast<Control>());
            while (Pending.Count > 0)
            {
                Control c = Pending.Dequeue();
                if (c.Text != "") Texts.Add(c.Text);
                foreach (Control Child in c.Controls) Pending.Enqueue(Child);
            }
            return string.Join(" | ", Texts);
        }

        void WatchDialogs()
        {
            var Closing = new HashSet<Form>();
            while (!Stopping)
            {
                Thread.Sleep(50);
                Form[] Open;
                try { Open = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { continue; }
                foreach (Form Dialog in Open.Where(d => d.Modal && d.Visible && !Closing.Contains(d)))
                {
                    try
                    {
                        // runs on the thread that owns the dialog, inside its modal loop
                        Dialog.BeginInvoke((Action)(() =>
                        {
                            string Text = DialogText(Dialog);
                            lock (Dialogs) Dialogs.Add(Dialog.Text + ": " + Text);
                            Dialog.DialogResult = Answer(Dialog, Text);
                        }));
                        Closing.Add(Dialog);
                    }
                    catch (Exception) { } // no window yet or gone: looked at again next round
                }
                Closing.RemoveWhere(d => d.IsDisposed || !d.Visible);
            }
        }

        void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            lock (Errors) Errors.Add(e.Exception);
        }

        /// <summary>
        /// Waits for a condition of the running host; fails at once if the host has ended.
        /// </summary>
        public void WaitFor(Func<bool> Condition, string What)
        {
            var Start = DateTime.Now;
            while (!Condition())
            {
                if (!GuiThread.IsAlive) throw new InvalidOperationException("the host ended while waiting for " + What + ": " + string.Join("; ", Errors));
                if ((DateTime.Now - Start).TotalMilliseconds > Timeout) throw new TimeoutException("waited in vain for " + What);
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Closes the main window as a user does; returns when the host's GUI thread has ended.
        /// </summary>
        public void Dispose()
        {
            Form Main = Host ?? OpenForm<Form1>();
            if (Main != null && GuiThread.IsAlive)
            {
                try { Main.BeginInvoke((Action)(() => Main.Close())); }
                catch (InvalidOperationException) { }
            }
            GuiThread.Join(Timeout);
            Stopping = true;
            DialogWatcher.Join();
            Application.ThreadException -= OnThreadException;
        }
    }
}
