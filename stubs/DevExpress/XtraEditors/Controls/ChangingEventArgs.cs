// Stand-in for DevExpress (not served by any registry here): the arguments of EditValueChanging;
// a handler may change NewValue or cancel the edit.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        public object NewValue { get; set; }
    }
}
