/*
 * Prints a PDF file by opening it through the PDF helper and sending each contained document to
 * the printer as its own job. Every page is drawn as a bitmap from the rasterizer, and PrintPage
 * is called once per page until the document's page count is reached. All jobs use one
 * PrinterSettings built from the simple settings.
 */
using System.Drawing.Printing;
using System.IO;
using NLog;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Common.PDF;

namespace Solneto.Workspace.BatchService.UserInteraction.Printer
{
    /// <summary>
    ///     Prints each document of a PDF (each PDF of a portfolio) as one print job, every page rasterized at the
    ///     printer's resolution.
    /// </summary>
    public sealed class PrintService : IPrintService
    {
        private readonly IPdfHelper _pdfHelper;
        private readonly IPdfRasterizer _rasterizer;
        private readonly ILogger _logger;

        public PrintService(IPdfHelper pdfHelper, IPdfRasterizer rasterizer, ILogger logger)
        {
            _pdfHelper = pdfHelper;
            _rasterizer = rasterizer;
            _logger = logger;
        }

        public void Print(SimplePrinterSettings simplePrinterSettings, string fileName)
        {
            // The conversion runs once per call, and the resulting object is shared by the print
            // job of every document in the file.
            var printerSettings = SimplePrinterSettings.ToPrinterSettings(simplePrinterSettings);
            // Each document is disposed as soon as its own job has printed. The container holding
            // the documents is disposed after the last one.
            using (var pdfData = _pdfHelper.EnumeratePdfDocumentsData(fileName))
            {
                foreach (var document in pdfData.DocumentsData)
                {
                    using (document)
                    {
                        Print(document, printerSettings, Path.GetFileName(fileName));
                    }
                }
            }
        }

        private void Print(IPdfDoc document, PrinterSettings printerSettings, string documentName)
        {
            // Captured by the PrintPage handler, this counter carries the page number from one
            // call to the next. It is local to this method, so every document starts again at page
            // 0.
            var pageIndex = 0;
            using (var printDocument = new PrintDocument { PrinterSettings = printerSettings, DocumentName = documentName })
            {
                // the paper, orientation and resolution chosen travel in the printer settings' page settings
                printDocument.DefaultPageSettings = printerSettings.DefaultPageSettings;
                // PrintDocument raises this once per page for as long as HasMorePages stays true.
                // With 3 pages, the index goes 0→1 (1<3, continue), 1→2 (continue), then 2→3 (3<3
                // is false, so the job ends).
                printDocument.PrintPage += (sender, e) =>
                {
                    using (var bitmap = _rasterizer.RasterizePage(document, e, pageIndex))
                    {
                        // PageBounds is the whole sheet, so the bitmap is stretched over the full
                        // paper rectangle, not just the printable margins.
                        e.Graphics.DrawImage(bitmap, e.PageBounds);
                    }

                    pageIndex++;
                    e.HasMorePages = pageIndex < document.PageCount;
                };
                _logger.Info("[PrintService] Printing {0} pages of '{1}' on '{2}'.", document.PageCount, documentName, printerSettings.PrinterName);
                // Print raises PrintPage for every page before it returns, so the document is
                // still open while the handler reads it.
                printDocument.Print();
            }
        }
    }
}
