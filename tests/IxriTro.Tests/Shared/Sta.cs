using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// One WinForms thread at a time: Mono's forms do not take several UI threads at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace IxriTro.Tests.Shared
{
    /// <summary>
    /// Runs WinForms code on an STA thread and answers the dialogs it opens.
    /// </summary>
    static class Sta
    {
        public static void Run(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(30)))
            {
                // A box that no test answers: close the thread's forms, so that the test fails in its
                // own time and the next one has the only UI thread.
                string open = "";
                for (int i = 0; i < 20 && thread.IsAlive; i++)
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        open += " \"" + form.Text + "\"";
                        form.BeginInvoke(new Action(form.Close));
                    }
                    thread.Join(TimeSpan.FromSeconds(1));
                }
                throw new TimeoutException("the form never closed; closed by the test:" + open);
            }
            if (error != null) throw new Exception("on the STA thread: " + error, error);
        }

        /// <summary>Once a form titled title is shown (e.g. a modal dialog), runs answer on it.</summary>
        public static void When_Shown(string title, Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title && f.Visible);
                if (form == null) return;
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        public static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t && (match == null || match(t))) return t;
                T inner = Find(c, match);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>Clicks the button or check button captioned caption.</summary>
        public static void Click(Control parent, string caption) => Raise(Find<ButtonBase>(parent, b => b.Text == caption), "OnClick", System.EventArgs.Empty);

        /// <summary>A key as the form sees it before its controls (KeyPreview).</summary>
        public static void Press(Form form, Keys key) => Raise(form, "OnKeyDown", new KeyEventArgs(key));

        /// <summary>Typed characters as the form sees them before its controls.</summary>
        public static void Type(Form form, string text)
        {
            foreach (char c in text) Raise(form, "OnKeyPress", new KeyPressEventArgs(c));
        }

        /// <summary>Calls the control's On... method (OnClick, OnMouseClick ...) as its event would.</summary>
        public static void Raise(Control control, string method, EventArgs args) =>
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
    }
}
