// Stand-in for DevExpress (not served by any registry here): the arguments of EditValueChanging;
// a handler may change NewValue or cancel the edit.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; set; }
    }
}
