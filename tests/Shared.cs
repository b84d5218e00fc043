// What several test classes share: a free local port, the gateway stand-in (stubs/Gateway) started
// in-process on one, the program's data folder, and answering the dialogs the program opens.
using System;
using System.Collections.Generic;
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

        /// <summary>Runs a way in while the script answers its dialogs; fails when a step threw or the script ran out of time.</summary>
        internal static string Run(Func<string> call, DialogScript script)
        {
            using (script)
            {
                string result = call();
                Assert.True(script.Errors.Count == 0, string.Join("\n", script.Errors));
                Assert.False(script.TimedOut, "timed out; dialogs answered: " + string.Join(", ", script.Seen));
                return result;
            }
        }

        /// <summary>Runs the action on the first shown dialog of the type, from the modal loop.</summary>
        internal static void WhenShown<T>(Action<T> action) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    Application.Idle -= idle;
                    action(form);
                }
            };
            Application.Idle += idle;
        }
    }

    /// <summary>
    /// Answers the dialogs the program opens, in order, from inside their modal loops: a timer
    /// looks at the top form and posts the step's action to it once the form is the step's and the
    /// step's condition holds (a dialog still doing its own Shown work is not ready yet). After the
    /// time limit it closes every open form, so a run never hangs. At the end it disposes every form
    /// it saw (Mono's finalizer of an undisposed owned form lays out its disposed owner and ends the
    /// process).
    /// </summary>
    internal sealed class DialogScript : IDisposable
    {
        private readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> _steps = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private readonly List<Form> _forms = new List<Form>();
        private readonly Timer _timer = new Timer { Interval = 50 };
        private readonly DateTime _deadline;

        public readonly List<string> Seen = new List<string>();
        /// <summary>The texts of the message boxes and result dialogs answered by Text or Answer, in order.</summary>
        public readonly List<string> Texts = new List<string>();
        /// <summary>What the steps threw.</summary>
        public readonly List<string> Errors = new List<string>();
        public bool TimedOut { get; private set; }

        public DialogScript(int seconds = 60)
        {
            _deadline = DateTime.Now.AddSeconds(seconds);
            _timer.Tick += Tick;
            _timer.Start();
        }

        /// <summary>A step on a dialog of the type, once the condition (if any) holds on it.</summary>
        public DialogScript On<T>(Action<T> action, Func<T, bool> ready = null) where T : Form
        {
            _steps.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T && (ready == null || ready((T)f)), f => action((T)f)));
            return this;
        }

        /// <summary>A step on the form of the type name, once the condition (if any) holds on it.</summary>
        public DialogScript On(string form, Action<Form> action, Func<Form, bool> ready = null)
        {
            _steps.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == form && (ready == null || ready(f)), action));
            return this;
        }

        /// <summary>Presses the form's OK button.</summary>
        public DialogScript Ok(string form) => On(form, f => f.Controls.Find("btnOK", true).OfType<Button>().Single().PerformClick());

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

        /// <summary>Every dialog of the script was answered, in time.</summary>
        public void AssertDone()
        {
            Assert.Empty(Errors);
            Assert.False(TimedOut, "timed out with " + _steps.Count + " dialogs unanswered");
            Assert.Equal(0, _steps.Count);
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !_forms.Contains(f)).ToList())
                _forms.Add(form);
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (DateTime.Now > _deadline)
            {
                TimedOut = true;
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).Reverse().ToList())
                {
                    form.DialogResult = DialogResult.Cancel;
                    form.Close();
                }
                return;
            }
            if (top == null || _steps.Count == 0 || !Ready(top))
                return;
            Seen.Add(top.GetType().Name);
            Action<Form> action = _steps[0].Value;
            _steps.RemoveAt(0);
            top.BeginInvoke((Action)(() =>
            {
                try { action(top); }
                catch (Exception ex) { Errors.Add(top.GetType().Name + ": " + ex); }
            }));
        }

        private bool Ready(Form top)
        {
            try { return _steps[0].Key(top); }
            catch (Exception) { return false; }
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
            foreach (Form form in Enumerable.Reverse(_forms).Where(f => !f.IsDisposed))
                form.Dispose();
        }
    }
}
