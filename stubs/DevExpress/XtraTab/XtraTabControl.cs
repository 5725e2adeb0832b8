// Stand-in for DevExpress (not served by any registry here): a tab control that remembers the order
// of its pages, so a page hidden with PageVisible = false comes back in its place.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        internal readonly List<XtraTabPage> AllPages = new List<XtraTabPage>();
        XtraTabPage previous;

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is XtraTabPage page && !AllPages.Contains(page)) AllPages.Add(page);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage page = SelectedTabPage;
            if (page == previous) return;
            previous = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs());
        }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
    }
}
