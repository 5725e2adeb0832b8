// Stand-in for DevExpress (not served by any registry here): a rich text box that shows HTML as text
// (paragraphs and rows on their own lines, table cells separated by tabs); Document changes the font
// of a range.
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public class RichEditControl : RichTextBox
    {
        string htmlText;

        public RichEditControl() { Document = new Document(this); }

        public Document Document { get; }
        public RichEditViewType ActiveViewType { get; set; }

        public string HtmlText
        {
            get => htmlText;
            set
            {
                htmlText = value;
                string text = Regex.Replace(value ?? "", @"<(head|style|script)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                text = Regex.Replace(text, @"\s*\r?\n\s*", " ");
                text = Regex.Replace(text, @"<br\s*/?>|</(p|tr|div|h\d|li|table)\s*>", "\n", RegexOptions.IgnoreCase);
                text = Regex.Replace(text, @"</t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
                Text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
            }
        }
    }

    public enum RichEditViewType { Simple, Draft, PrintLayout }
}
