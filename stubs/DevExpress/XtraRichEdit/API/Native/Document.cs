// Stand-in for DevExpress (not served by any registry here): the document of a RichEditControl, as far
// as the code changes character formatting of its whole range.
using System.Drawing;

namespace DevExpress.XtraRichEdit.API.Native
{
    public class Document
    {
        readonly RichEditControl owner;

        internal Document(RichEditControl owner) { this.owner = owner; }

        public DocumentRange Range => new DocumentRange(0, owner.TextLength);

        public CharacterProperties BeginUpdateCharacters(DocumentRange range) => new CharacterProperties(range);

        public void EndUpdateCharacters(CharacterProperties properties)
        {
            // Unlike DevExpress, which restyles the range without touching the selection, this
            // stub selects the range and leaves the caret at the start with nothing selected.
            owner.Select(properties.Range.Start, properties.Range.Length);
            Font current = owner.SelectionFont ?? owner.Font;
            owner.SelectionFont = new Font(properties.FontName ?? current.FontFamily.Name, properties.FontSize ?? current.Size, current.Style);
            owner.Select(0, 0);
        }
    }

    public class DocumentRange
    {
        internal DocumentRange(int start, int length)
        {
            Start = start;
            Length = length;
        }

        internal int Start { get; }
        internal int Length { get; }
    }

    public class CharacterProperties
    {
        internal CharacterProperties(DocumentRange range) { Range = range; }

        internal DocumentRange Range { get; }
        public string FontName { get; set; }
        public float? FontSize { get; set; }
    }
}
