// Stand-in for DevExpress (not served by any registry here): shows a wait form over its parent form
// while long work runs on the UI thread; caption and description changes are painted at once.
using System;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreenManager
    {
        readonly Form parent;
        readonly Type formType;
        Form waitForm;

        /// <summary>
        /// useFadeIn and useFadeOut are ignored, so the wait form appears and closes at once;
        /// DevExpress fades it when they are true.
        /// </summary>
        public SplashScreenManager(Form parentForm, Type formType, bool useFadeIn, bool useFadeOut)
        {
            parent = parentForm;
            this.formType = formType;
        }

        /// <summary>
        /// Never read here: CloseWaitForm closes at once, while DevExpress waits this many
        /// milliseconds.
        /// </summary>
        public int ClosingDelay { get; set; }
        public bool IsSplashFormVisible => waitForm != null;

        public void ShowWaitForm()
        {
            if (waitForm != null) return;
            waitForm = (Form)Activator.CreateInstance(formType);
            waitForm.StartPosition = FormStartPosition.CenterParent;
            waitForm.ShowInTaskbar = false;
            if (parent != null && !parent.IsDisposed)
            {
                waitForm.StartPosition = FormStartPosition.Manual;
                waitForm.Location = new System.Drawing.Point(parent.Left + (parent.Width - waitForm.Width) / 2, parent.Top + (parent.Height - waitForm.Height) / 2);
                waitForm.Show(parent);
            }
            else waitForm.Show();
            waitForm.Refresh();
        }

        public void CloseWaitForm()
        {
            if (waitForm == null) return;
            waitForm.Close();
            waitForm.Dispose();
            waitForm = null;
        }

        public void SetWaitFormCaption(string caption)
        {
            if (waitForm is WaitForm w) w.SetCaption(caption); else if (waitForm != null) waitForm.Text = caption;
            waitForm?.Refresh();
        }

        public void SetWaitFormDescription(string description)
        {
            if (waitForm is WaitForm w) w.SetDescription(description);
            waitForm?.Refresh();
        }
    }
}
