/*
 * Renders one PDF page to a bitmap scaled to the printer's resolution. It reuses the document's
 * already-open Doc when there is one, and otherwise reads the document's bytes into a temporary
 * Doc.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using Solneto.Batch.AbcPdfHelper;
using Solneto.Batch.Common.PDF;
using WebSupergoo.ABCpdf10;

namespace Solneto.Batch.AbcPdfRasterizer
{
	internal sealed class Rasterizer : IPdfRasterizer
	{
		private const Int32 MinResolution = 150;
	    private const Int32 MaxResolution = 1500;
		/// <summary>
		/// Runs library setup once per process and traces the licence description when setup
		/// reports success.
		/// </summary>
		static Rasterizer()
		{
            Trace.WriteLineIf(AbcPdfDoc.Init(), XSettings.LicenseDescription);
		}

		public Bitmap RasterizePage(IPdfDoc document, PrintPageEventArgs e, Int32 pageIndex)
		{
			var doc = document as AbcPdfDoc;
			var abcDocument = doc == null ? null : doc.Document;
            if (abcDocument == null)
            {
                abcDocument = new Doc();
                abcDocument.Read(document.Data, new XReadOptions { OpenPortfolios = false });                
            }
			// pageIndex counts from zero, while PageNumber counts from one.
			abcDocument.PageNumber = (pageIndex+1);
			// Example: a 600 dpi printer gives 600/1.85 ≈ 324; a 200 dpi printer gives 108, which
			// is raised to 150.
			abcDocument.Rendering.DotsPerInchX = Math.Max(MinResolution, Math.Min(MaxResolution, e.PageSettings.PrinterResolution.X / 1.85));
			abcDocument.Rendering.DotsPerInchY = Math.Max(MinResolution, Math.Min(MaxResolution, e.PageSettings.PrinterResolution.Y / 1.85));
			var bitmap = abcDocument.Rendering.GetBitmap();
			// a Doc read here for this page is released here; an open one stays its owner's
			if (abcDocument != doc?.Document)
				abcDocument.Dispose();
			return bitmap;
		}
	}
}
