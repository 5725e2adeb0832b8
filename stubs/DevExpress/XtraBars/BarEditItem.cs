// Stand-in for DevExpress (not served by any registry here): an editor on a bar; with a progress bar
// repository item it shows EditValue as the progress.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class BarEditItem : BarItem
    {
        object editValue;

        public RepositoryItem Edit { get; set; }
        public Size Size { get; set; }

        public object EditValue { get => editValue; set { editValue = value; Update(); } }

        public void Refresh()
        {
            foreach (BarItemLink link in Links) link.View.Owner?.Update();
        }

        /// <summary>
        /// This stub shows every repository item other than a progress bar as a plain text box,
        /// where DevExpress hosts the editor that the repository item describes.
        /// </summary>
        internal override ToolStripItem CreateView() =>
            Edit is RepositoryItemProgressBar ? (ToolStripItem)new ToolStripProgressBar() : new ToolStripTextBox();

        protected override void Update()
        {
            base.Update();
            foreach (BarItemLink link in Links)
            {
                if (Size.Width > 0) link.View.Width = Size.Width;
                if (link.View is ToolStripProgressBar bar && Edit is RepositoryItemProgressBar p)
                {
                    bar.Minimum = p.Minimum;
                    bar.Maximum = p.Maximum;
                    bar.Value = Math.Max(p.Minimum, Math.Min(p.Maximum, Convert.ToInt32(editValue ?? 0)));
                }
                else if (!(link.View is ToolStripProgressBar)) link.View.Text = editValue?.ToString();
            }
        }
    }
}
