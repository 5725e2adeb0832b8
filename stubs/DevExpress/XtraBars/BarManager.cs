// Stand-in for DevExpress (not served by any registry here): the bars of a form. Each bar's tool strip
// goes into the dock control of its side (or straight onto the form when there is none).
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Bars added by Bars.AddRange, and all held bars once Form is set, get their strip docked to
    /// their side (None and Standalone at the top) in the first dock control on that side, else on
    /// the form.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        Form form;

        public BarManager() { Bars = new BarCollection(Place); }
        public BarManager(IContainer container) : this() { container?.Add(this); }

        public BarCollection Bars { get; }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public bool AllowCustomization { get; set; }
        public bool ShowScreenTipsInMenus { get; set; }

        public Form Form
        {
            get => form;
            set { form = value; foreach (Bar bar in Bars) Place(bar); }
        }

        void Place(Bar bar)
        {
            if (form == null) return;
            DockStyle side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
            bar.Strip.Dock = side;
            Control host = (Control)DockControls.FirstOrDefault(d => d.Dock == side) ?? form;
            host.Controls.Add(bar.Strip);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarCollection : List<Bar>
    {
        readonly System.Action<Bar> added;

        internal BarCollection(System.Action<Bar> added) { this.added = added; }

        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars)
            {
                Add(bar);
                added(bar);
            }
        }
    }
}
