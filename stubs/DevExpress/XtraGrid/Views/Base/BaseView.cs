// Stand-in for DevExpress (not served by any registry here): a view shown by a GridControl.
using System;
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;

        public string Name { get; set; }

        public event EventHandler Click;
        public event EventHandler DoubleClick;

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value == null) return;
                if (value.MainView == null) value.MainView = this;
                if (value.MainView == this) Attach(value);
            }
        }

        /// <summary>Gives the keyboard focus to the grid showing the view.</summary>
        public bool Focus() => GridControl != null && GridControl.Table.Focus();

        /// <summary>Called when the view becomes the control's main view.</summary>
        internal virtual void Attach(GridControl grid) { }

        internal virtual void OnDataSourceChanged() { }

        protected void RaiseClick(EventArgs e) => Click?.Invoke(this, e);
        protected void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);

        public void BeginInit() { }
        public void EndInit() { }
    }
}
