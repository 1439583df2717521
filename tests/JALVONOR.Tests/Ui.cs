using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace JALVONOR.Tests
{
    /// <summary>
    /// Drives the program's forms on one UI thread as a user would: clicks, typed text, and the
    /// answers to the modal dialogs that a click opens.
    /// </summary>
    public static class Ui
    {
        static Control invoker;
        static readonly List<Func<Form, bool>> pending = new List<Func<Form, bool>>();
        /// <summary>The titles of the dialogs answered, in order.</summary>
        public static readonly List<string> Answered = new List<string>();

        static void Start()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                invoker = new Control();
                invoker.CreateControl();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += AnswerDialogs;
                timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        /// <summary>Runs a test's body on the UI thread, then closes every form it left open.</summary>
        public static void Run(Action body)
        {
            if (invoker == null) Start();
            Exception error = null;
            invoker.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    body();
                    Assert.Empty(pending);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    pending.Clear();
                    Answered.Clear();
                    frmBuild.Outbound = false;
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                }
            }));
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        static void AnswerDialogs(object sender, EventArgs e)
        {
            if (pending.Count == 0) return;
            Form dialog = Application.OpenForms.Cast<Form>().ToList().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog != null && pending[0](dialog))
            {
                Answered.Add(dialog.Text);
                pending.RemoveAt(0);
            }
        }

        /// <summary>
        /// Answers the next modal dialog: types the text into its text box, if any is given, then
        /// clicks the button.
        /// </summary>
        public static void Answer(string button, string text = null)
        {
            pending.Add(dialog =>
            {
                Button cmd = All<Button>(dialog).FirstOrDefault(b => b.Text.Replace("&", "") == button);
                if (cmd == null) return false;
                if (text != null) All<TextBox>(dialog).First().Text = text;
                cmd.PerformClick();
                return true;
            });
        }

        /// <summary>Answers the next modal dialog with the given action on it.</summary>
        public static void Answer(Func<Form, bool> answer)
        {
            pending.Add(answer);
        }

        public static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t) yield return t;
                foreach (T inner in All<T>(c)) yield return inner;
            }
        }

        /// <summary>Lets the forms handle their events until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Lets the forms run until every dialog expected has been answered.</summary>
        public static void WaitForAnswers()
        {
            WaitFor(() => pending.Count == 0, 60);
        }

        /// <summary>The newest open form of the type, once it is shown.</summary>
        public static T Find<T>() where T : Form
        {
            T form = null;
            WaitFor(() => (form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible)) != null);
            return form;
        }

        /// <summary>The newest form of the type, once its list has loaded (on Load or Activated).</summary>
        public static T Loaded<T>(string list) where T : Form
        {
            T form = Find<T>();
            form.Activate();
            WaitFor(() => Get<ComboBox>(form, list).Items.Count > 0);
            return form;
        }

        /// <summary>A form's control or field, public or not.</summary>
        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(form);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        public static void Type(object form, string control, string text)
        {
            Get<Control>(form, control).Text = text;
        }

        public static DataTable Query(string sql, params string[] values)
        {
            return clsCommonCommands.getDataSet(sql, values).Tables[0];
        }
    }
}
