// Stand-in for DevExpress (not served by any registry here): the grid control. It holds the data
// source and a plain DataGridView that its main view (a GridView) fills and drives.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        object dataSource;
        BaseView mainView;

        internal readonly DataGridView Table = new DataGridView { Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false };
        internal readonly Label Caption = new Label { Dock = DockStyle.Top, Visible = false, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public GridControl()
        {
            Controls.Add(Table);
            Controls.Add(Caption);
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
            }
        }

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; RefreshDataSource(); }
        }

        public void RefreshDataSource() => mainView?.OnDataSourceChanged();

        public void ForceInitialize() => RefreshDataSource();

        public void BeginInit() { }
        public void EndInit() { }
    }
}
