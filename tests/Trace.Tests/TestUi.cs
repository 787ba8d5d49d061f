using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using iValidator.Core;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace iValidator.Trace.Tests
{
    /// <summary>
    /// Drives the program's windows in tests: runs a test body on an STA thread, starts the main
    /// window as Program.Main does, calls private handlers and answers file dialogs.
    /// </summary>
    internal static class TestUi
    {
        public static string ExportFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "export.xml"); }
        }

        public static void Run(Action body)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { failure = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null) { throw new Exception(failure.ToString(), failure); }
        }

        /// <summary>
        /// The main window made and shown as Program.Main makes it.
        /// </summary>
        public static frmPortTrace StartMainWindow()
        {
            clsApp.AppTitle = "iValidator Port Trace";
            frmPortTrace frm = new frmPortTrace();
            clsApp.AppForm = frm;
            frm.Show();
            System.Windows.Forms.Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// Closes the main window without a save prompt left open, so the next test starts clean.
        /// </summary>
        public static void CloseMainWindow(frmPortTrace frm)
        {
            using (TestUi.Get<bool>(frm, "_isVisioDiagram") ? new DialogScript(DialogScript.AnyNo) : new DialogScript())
            {
                frm.Close();
            }
            frm.Dispose();
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        public static void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child)) { yield return grandChild; }
            }
        }

        /// <summary>
        /// Types the path into an open or save dialog's file name box and presses its button.
        /// </summary>
        public static void AnswerFile(Form dialog, string path)
        {
            Control label = AllControls(dialog).First(c => c is Label && c.Text == "File name:");
            ComboBox fileName = AllControls(dialog).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox))
                .OrderBy(c => Math.Abs(c.Top - label.Top)).First();
            fileName.Text = path;
            AllControls(dialog).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        public static string MessageText(Form messageBox)
        {
            return Get<string>(messageBox, "msgbox_text");
        }
    }

    /// <summary>
    /// Answers, in order, the modal windows that the code under test opens while it is in scope;
    /// a window beyond the script is cancelled and reported when the scope ends.
    /// </summary>
    internal sealed class DialogScript : IDisposable
    {
        public static readonly Action<Form> AnyNo = f => f.DialogResult = DialogResult.No;

        private readonly Queue<Action<Form>> _answers;
        private readonly HashSet<Form> _seen = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        private readonly List<string> _failures = new List<string>();

        public DialogScript(params Action<Form>[] answers)
        {
            _answers = new Queue<Action<Form>>(answers);
            foreach (Form open in System.Windows.Forms.Application.OpenForms) { _seen.Add(open); }
            _timer.Interval = 50;
            _timer.Tick += Handle_timer_Tick;
            _timer.Start();
        }

        /// <summary>
        /// The texts or captions of the windows answered, in order.
        /// </summary>
        public List<string> Seen = new List<string>();

        private void Handle_timer_Tick(object sender, EventArgs e)
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !form.Modal || _seen.Contains(form)) { continue; }
                _seen.Add(form);
                Seen.Add(form.GetType().Name == "MessageBoxForm" ? TestUi.MessageText(form) : form.Text);
                Action<Form> answer = _answers.Count > 0 ? _answers.Dequeue() : null;
                form.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        if (answer == null) { throw new Exception("unexpected window"); }
                        answer(form);
                    }
                    catch (Exception ex)
                    {
                        _failures.Add(string.Format("{0}: {1}", Seen[Seen.Count - 1], ex));
                        form.DialogResult = DialogResult.Cancel;
                    }
                });
            }
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
            if (_failures.Count > 0) { throw new Exception(string.Join("\n", _failures)); }
            if (_answers.Count > 0) { throw new Exception(string.Format("{0} expected window(s) did not open; seen: {1}", _answers.Count, string.Join(" | ", Seen))); }
        }
    }
}
