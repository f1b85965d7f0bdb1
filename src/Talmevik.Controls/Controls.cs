using System.Windows.Forms;

namespace Talmevik.Controls
{
    /// <summary>
    /// A RichTextBox whose paragraph alignment is set through its own RichTextAlign.
    /// </summary>
    public class ExtendedRichTextBox : RichTextBox
    {
        public enum RichTextAlign
        {
            Left = HorizontalAlignment.Left,
            Right = HorizontalAlignment.Right,
            Center = HorizontalAlignment.Center
        }

        public new RichTextAlign SelectionAlignment
        {
            get { return (RichTextAlign)base.SelectionAlignment; }
            set { base.SelectionAlignment = (HorizontalAlignment)value; }
        }
    }

    /// <summary>
    /// A stored document holding zipped files (DocumentCore, FileResult).
    /// </summary>
    public interface IDocumentContainer
    {
    }
}
