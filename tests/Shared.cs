// What several test classes share: a free local port, the gateway stand-in (stubs/Gateway) started
// in-process on one, the program's data folder, and answering the dialogs the program opens.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    internal static class Shared
    {
        internal static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        internal static Gateway.GatewayServer StartGateway()
        {
            var gateway = new Gateway.GatewayServer(FreePort());
            gateway.Start();
            return gateway;
        }

        /// <summary>A file of the program's data folder (merchant info cache, settings, catalogues).</summary>
        internal static string AppDataFile(string name) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Ixbera", "IxtaNia", name);

        /// <summary>Runs a way in while the script answers its dialogs; fails when a step threw, the script ran out of time or a step never ran.</summary>
        internal static string Run(Func<string> call, DialogScript script)
        {
            using (script)
            {
                string result = call();
                script.AssertDone();
                return result;
            }
        }

        internal static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        /// <summary>Mono's printing status dialog is only hidden once the document is printed.</summary>
        internal static void DisposePrintingDialogs()
        {
            foreach (Form status in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "PrintingDialog").ToList())
                status.Dispose();
        }

        /// <summary>
        /// Runs the action on the first shown dialog of the type, from the modal loop, once the program
        /// has settled on it (see DialogScript.Settled). An action that throws closes the dialog.
        /// </summary>
        internal static void WhenShown<T>(Action<T> action) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null && DialogScript.Settled())
                {
                    Application.Idle -= idle;
                    try { action(form); }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine(typeof(T).Name + ": " + ex);
                        form.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            Application.Idle += idle;
        }
    }

    /// <summary>
    /// Answers the dialogs the program opens, in order, from inside their modal loops: a timer posts a
    /// try to the top form, which runs the step's action once the program has settled on a form of the
    /// step (see Settled) and the step's condition holds on it. A step's condition describes the state
    /// the dialog settles in, not the first sign of it. A step that throws, an error the program's
    /// message loop did not handle, or the time limit closes every open form, so a failed test never
    /// leaves a dialog behind. At the end it disposes every form it saw (Mono's finalizer of an
    /// undisposed owned form lays out its disposed owner and ends the process).
    /// </summary>
    internal sealed class DialogScript : IDisposable
    {
        private sealed class Step
        {
            public string Name;
            public Func<Form, bool> Ready;
            public Action<Form> Act;
        }

        private readonly List<Step> _steps = new List<Step>();
        private readonly List<Form> _forms = new List<Form>();
        private readonly Timer _timer = new Timer { Interval = 50 };
        private readonly DateTime _deadline;

        public readonly List<string> Seen = new List<string>();
        /// <summary>The texts of the message boxes and result dialogs answered by Text or Answer, in order.</summary>
        public readonly List<string> Texts = new List<string>();
        /// <summary>What the steps threw, and what the program threw into its message loop.</summary>
        public readonly List<string> Errors = new List<string>();
        public bool TimedOut { get; private set; }
        private string _shownAtEnd;

        public DialogScript(int seconds = 60)
        {
            _deadline = DateTime.Now.AddSeconds(seconds);
            _timer.Tick += Tick;
            _timer.Start();
            Application.ThreadException += ThreadException;
        }

        /// <summary>A step on a dialog of the type, once the condition (if any) holds on it.</summary>
        public DialogScript On<T>(Action<T> action, Func<T, bool> ready = null) where T : Form
        {
            _steps.Add(new Step { Name = typeof(T).Name, Ready = f => f is T && (ready == null || ready((T)f)), Act = f => action((T)f) });
            return this;
        }

        /// <summary>A step on the form of the type name, once the condition (if any) holds on it.</summary>
        public DialogScript On(string form, Action<Form> action, Func<Form, bool> ready = null)
        {
            _steps.Add(new Step { Name = form, Ready = f => f.GetType().Name == form && (ready == null || ready(f)), Act = action });
            return this;
        }

        /// <summary>Presses the form's OK button.</summary>
        public DialogScript Ok(string form) => On(form, f => f.Controls.Find("btnOK", true).OfType<Button>().Single().PerformClick());

        /// <summary>Presses OK on Mono's print dialog, once it lists the printer.</summary>
        public DialogScript PrintOk() => On("DialogForm", f => f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick(),
            f => f.Text == "Print" && Shared.AllControls(f).OfType<ComboBox>().Single().SelectedItem != null);

        /// <summary>Keeps the text shown by a message box or a result dialog, then presses its button.</summary>
        public DialogScript Text(string form, string button)
        {
            return On(form, f =>
            {
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Texts.Add(text != null ? (string)text.GetValue(f) : string.Join("\n", f.Controls.Find("txtDetails", true).Concat(f.Controls.Find("txtDeclineDetails", true)).Select(c => c.Text)));
                f.Controls.Find(button, true).OfType<Button>().Concat(f.Controls.OfType<Button>().Where(b => b.Text == button)).First().PerformClick();
            });
        }

        /// <summary>A message box: its text is kept and the button pressed.</summary>
        public DialogScript Answer(string button) => Text("MessageBoxForm", button);

        /// <summary>Every dialog of the script was answered, in time, and nothing threw.</summary>
        public void AssertDone()
        {
            Assert.True(Errors.Count == 0, string.Join("\n", Errors));
            Assert.False(TimedOut, "timed out; dialogs answered: " + string.Join(", ", Seen) + "; not reached: " + string.Join(", ", _steps.Select(s => s.Name)) + "; shown then: " + _shownAtEnd);
            Assert.True(_steps.Count == 0, "steps that never ran: " + string.Join(", ", _steps.Select(s => s.Name)) + "; dialogs answered: " + string.Join(", ", Seen));
        }

        /// <summary>Mono's message loop of this thread: its ApplicationContext names the form whose modal loop runs now.</summary>
        private static readonly Type LoopThread = typeof(Application).GetNestedType("MWFThread", BindingFlags.NonPublic);

        /// <summary>
        /// Whether the program has settled: the message loop running now is that of a dialog still
        /// shown. Not so inside Application.DoEvents (the program is in the middle of its work), nor
        /// in the last turns of the loop of a dialog that has just closed (its ShowDialog has not yet
        /// returned to the code that opened it, which goes on with the dialog's result).
        /// </summary>
        internal static bool Settled()
        {
            if (new StackTrace().GetFrames().Select(f => f.GetMethod()).Any(m => m != null && m.Name == "DoEvents" && m.DeclaringType != null && m.DeclaringType.Assembly == typeof(Form).Assembly))
                return false;
            object thread = LoopThread?.GetProperty("Current", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            Form loop = (thread?.GetType().GetProperty("Context", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(thread) as ApplicationContext)?.MainForm;
            return loop == null || loop.Visible;
        }

        private void ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Errors.Add("unhandled in the message loop: " + e.Exception);
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !_forms.Contains(f)).ToList())
                _forms.Add(form);
            if (DateTime.Now > _deadline || Errors.Count > 0)
            {
                TimedOut |= DateTime.Now > _deadline;
                _shownAtEnd = string.Join(", ", Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => f.GetType().Name + " \"" + f.Text + "\""));
                CloseAll();
                return;
            }
            Form top = Top();
            if (top != null && _steps.Count > 0)
                top.BeginInvoke((Action)TryStep);
        }

        private static Form Top() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !f.InvokeRequired);

        /// <summary>Runs the next step when the program has settled on its form; posted, so it runs after what the program queued before it.</summary>
        private void TryStep()
        {
            Form top = Top();
            if (top == null || _steps.Count == 0 || Errors.Count > 0 || TimedOut || !Settled())
                return;
            Step step = _steps[0];
            try
            {
                if (!step.Ready(top))
                    return;
            }
            catch (Exception)
            {
                return;
            }
            _steps.RemoveAt(0);
            Seen.Add(top.GetType().Name);
            try { step.Act(top); }
            catch (Exception ex) { Errors.Add(top.GetType().Name + ": " + ex); }
        }

        /// <summary>
        /// Cancels and closes every shown form, innermost first. A form that will not close (its
        /// closing handler refused) is hidden, which ends its modal loop as well.
        /// </summary>
        private static void CloseAll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.InvokeRequired).Reverse().ToList())
            {
                form.DialogResult = DialogResult.Cancel;
                form.Close();
                if (!form.IsDisposed && form.Visible)
                    form.Hide();
            }
        }

        public void Dispose()
        {
            Application.ThreadException -= ThreadException;
            _timer.Stop();
            _timer.Dispose();
            foreach (Form form in Enumerable.Reverse(_forms).Where(f => !f.IsDisposed))
                form.Dispose();
        }
    }
}
