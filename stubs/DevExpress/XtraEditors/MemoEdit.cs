// Stand-in for DevExpress (not served by any registry here): a multi-line text editor. Every change of
// the text (typed or set in code) goes first through EditValueChanging, whose handler may replace
// the new value or cancel the change.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextBox
    {
        string accepted = "";
        bool applying;

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
            Properties.PropertiesChanged += (s, e) => { ScrollBars = Properties.ScrollBars; ReadOnly = Properties.ReadOnly; };
            Properties.Appearance.Changed += (s, e) => Properties.Appearance.ApplyTo(this, null);
        }

        public RepositoryItemMemoEdit Properties { get; } = new RepositoryItemMemoEdit();
        public object StyleController { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            if (applying) return;
            var args = new ChangingEventArgs(Text);
            EditValueChanging?.Invoke(this, args);
            string result = args.Cancel ? accepted : args.NewValue?.ToString() ?? "";
            if (result != Text)
            {
                applying = true;
                Text = result;
                applying = false;
            }
            if (result == accepted) return;
            accepted = result;
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
