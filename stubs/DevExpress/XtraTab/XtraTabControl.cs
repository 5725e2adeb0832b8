// Stand-in for DevExpress (not served by any registry here): a tab control that remembers the order
// of its pages, so a page hidden with PageVisible = false comes back in its place.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        internal readonly List<XtraTabPage> AllPages = new List<XtraTabPage>();
        XtraTabPage previous;

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public TabTransition Transition { get; } = new TabTransition();
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }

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
            var args = new TabPageChangedEventArgs(previous, page);
            previous = page;
            SelectedPageChanged?.Invoke(this, args);
        }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
    }

    public class TabTransition
    {
        public bool AllowTransition { get; set; }
        public EasingMode EasingMode { get; set; }
    }
}
