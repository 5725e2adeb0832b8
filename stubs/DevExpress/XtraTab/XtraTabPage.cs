// Stand-in for DevExpress (not served by any registry here): a tab page; PageVisible takes it out of
// its tab control and puts it back at its place among the shown pages.
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        XtraTabControl owner;
        bool pageVisible = true;



        public bool PageVisible
        {
            get => pageVisible;
            set
            {
                if (value == pageVisible) return;
                pageVisible = value;
                if (owner == null) return;
                if (!value) owner.TabPages.Remove(this);
                else
                {
                    int place = owner.AllPages.TakeWhile(p => p != this).Count(p => p.pageVisible);
                    owner.TabPages.Insert(place, this);
                }
            }
        }

        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent is XtraTabControl tabs) owner = tabs;
        }
    }
}
