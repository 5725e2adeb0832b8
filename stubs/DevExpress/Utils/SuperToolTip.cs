// Stand-in for DevExpress (not served by any registry here): a rich tooltip made of title, text and
// separator items; it is shown as plain text, the items one per line.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Utils
{
    public class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
        public bool FixedTooltipWidth { get; set; }
        public int MaxWidth { get; set; }

        public void Setup(SuperToolTipSetupArgs args)
        {
            Items.Clear();
            if (!string.IsNullOrEmpty(args.Title.Text)) Items.Add(args.Title);
            if (!string.IsNullOrEmpty(args.Contents.Text)) Items.Add(args.Contents);
        }

        public override string ToString() =>
            string.Join("\n", Items.Select(i => i is ToolTipItem t ? t.Text : "").Where(t => t != null));
    }

    public abstract class BaseToolTipItem { }

    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem { }

    public class ToolTipSeparatorItem : BaseToolTipItem { }

    public class SuperToolTipSetupArgs
    {
        public ToolTipTitleItem Title { get; } = new ToolTipTitleItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
    }
}
