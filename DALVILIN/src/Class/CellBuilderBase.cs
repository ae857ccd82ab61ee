/*
 * Base for cell builders: its default Build accepts any cell and leaves it unchanged.
 */
using Aspose.Pdf;

namespace DALVILIN.Class
{
	public class CellBuilderBase
	{
		public CellBuilderBase()
		{
		}

		public virtual bool Build(Aspose.Pdf.Cell _cell)
		{
			return true;
		}

		protected void setCellText(Aspose.Pdf.Cell _cell, string _text)
		{
			// The cell's first paragraph must be a Text with at least one segment, or the cast or
			// index throws.
			Aspose.Pdf.Text content = (Aspose.Pdf.Text)_cell.Paragraphs[0];
			content.Segments[0].Content = _text;
		}
	}
}
