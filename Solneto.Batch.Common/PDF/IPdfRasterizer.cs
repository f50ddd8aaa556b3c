/*
 * Renders one page of a document to a Bitmap for a print page event.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace Solneto.Batch.Common.PDF
{
    public interface IPdfRasterizer
    {
        Bitmap RasterizePage(IPdfDoc document, PrintPageEventArgs e, int pageIndex);
    }
}
