/*
 * Tests the PDF helper and the rasterizer on files made by PdfFiles, reading results back by page
 * width. The main fixture is a nested portfolio. Its leaf PDFs have pages 100 and 110, then 120,
 * 130 and 140, and its text note is not a PDF. Counts, merges and enumeration therefore all see
 * two leaf documents with five pages. Each test instance has its own temporary folder, removed in
 * Dispose.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using Solneto.Batch.AbcPdfHelper;
using Solneto.Batch.AbcPdfRasterizer;
using Solneto.Batch.Common.PDF;
using Xunit;

namespace Solneto.Batch.Tests.Pdf
{
    public sealed class PdfHelperTests : System.IDisposable
    {
        private readonly PdfFiles _files = new PdfFiles();
        private readonly IPdfHelper _helper = new PdfHelper(null);

        public void Dispose()
        {
            _files.Dispose();
        }

        // A portfolio holding a 2-page PDF, a text note and a nested portfolio (known by its subtype) holding a 3-page PDF.
        private static byte[] NestedPortfolio()
        {
            return PdfFiles.Portfolio(("a.pdf", PdfFiles.Pdf(100, 110)), ("note.txt", new byte[] { 65 }),
                ("inner", PdfFiles.Portfolio(("b.pdf", PdfFiles.Pdf(120, 130, 140)))));
        }

        [Fact]
        public void PageCountCountsPlainPdfsPortfolioLeavesAndTextFilesAsOnePage()
        {
            Assert.Equal(3, _helper.GetPageCount(_files.Write("plain.pdf", PdfFiles.Pdf(100, 110, 120))));
            // 5 is 2 pages from a.pdf plus 3 from b.pdf inside inner; the text note and the
            // one-page covers of both portfolios add nothing.
            Assert.Equal(5, _helper.GetPageCount(_files.Write("portfolio.pdf", NestedPortfolio())));
            // Not opened: none of these files exists.
            Assert.Equal(1, _helper.GetPageCount(_files.PathOf("a.txt")));
            // An extension in capitals still gives one page.
            Assert.Equal(1, _helper.GetPageCount(_files.PathOf("a.CSV")));
            Assert.Equal(1, _helper.GetPageCount(_files.PathOf("a.htm")));
        }

        [Fact]
        public void MergeAppendsPagesInOrderSkippingMissingAndEmptyPaths()
        {
            var dest = _files.PathOf("merged.pdf");
            // A missing path, an empty string and null are each skipped without an error.
            _helper.Merge(dest, new[] { _files.Write("1.pdf", PdfFiles.Pdf(100, 110)), _files.PathOf("missing.pdf"), "", null,
                _files.Write("2.pdf", PdfFiles.Pdf(120)) });

            // 100 and 110 from 1.pdf, then 120 from 2.pdf, in the order the list gives.
            Assert.Equal(new[] { 100, 110, 120 }, PdfFiles.Widths(File.OpenRead(dest)));
        }

        [Fact]
        public void MergeWithBlankPagesPutsOneBetweenDocumentsButNotBeforeTheFirst()
        {
            var dest = _files.PathOf("merged.pdf");
            // The portfolio is merged as its leaves, a.pdf then b.pdf. A blank page goes between
            // each pair of documents, including the portfolio's last leaf and plain.pdf.
            _helper.Merge(dest, new[] { _files.Write("portfolio.pdf", NestedPortfolio()), _files.Write("plain.pdf", PdfFiles.Pdf(150)) }, true);

            // 612 is the blank Letter page.
            Assert.Equal(new[] { 100, 110, 612, 120, 130, 140, 612, 150 }, PdfFiles.Widths(File.OpenRead(dest)));
        }

        [Fact]
        public void EnumeratingAPortfolioGivesEachLeafPdfWithItsPagesAndData()
        {
            using (var enumerator = _helper.EnumeratePdfDocumentsData(_files.Write("portfolio.pdf", NestedPortfolio())))
            {
                // ToList reads every document before the enumerator is disposed.
                var documents = enumerator.DocumentsData.ToList();

                // Leaves come in tree order: a.pdf, then b.pdf from the nested portfolio. The note
                // is not a document.
                Assert.Equal(new[] { 2, 3 }, documents.Select(x => x.PageCount));
                Assert.Equal(new[] { 120, 130, 140 }, PdfFiles.Widths(documents[1].Data));
                // Each document's data is disposed here; Widths has already disposed the stream it
                // read.
                documents.ForEach(x => x.Dispose());
            }
        }

        [Fact]
        public void AFileWhoseAttachmentsAreNotPdfsIsItselfTheOneDocument()
        {
            // Neither attachment is a PDF, so the enumerator yields the file itself: its single
            // page of width 50.
            var path = _files.Write("attachments.pdf", PdfFiles.Portfolio(("note.txt", new byte[] { 65 }), ("data.xml", new byte[] { 60, 97, 47, 62 })));
            using (var enumerator = _helper.EnumeratePdfDocumentsData(path))
            {
                var document = Assert.Single(enumerator.DocumentsData);

                Assert.Equal(new[] { 50 }, PdfFiles.Widths(document.Data));
            }
        }

        [Fact]
        public void RasterizingGivesThePageAskedForAtThePrinterResolutionOver185ClampedTo150To1500()
        {
            // Pages of 72 and 144 points, that is one inch and two inches across, both four inches
            // high.
            var pdf = PdfFiles.Pdf(72, 144);
            using (var enumerator = _helper.EnumeratePdfDocumentsData(_files.Write("plain.pdf", pdf)))
            using (var read = Assert.Single(enumerator.DocumentsData))
            using (var stream = new StreamPdfDoc(new MemoryStream(pdf), 2))
            {
                // Page indexes start at zero, so page 1 is the two-inch page. For the second call,
                // page 0 at 1500 dpi gives 1 inch times 1500 = 1500 wide, and 100 / 1.85 raised to
                // 150 dpi gives 150 times 4 inches = 600 high.
                IPdfRasterizer rasterizer = new Rasterizer();

                // 600 / 1.85 = 324.3 dpi across a 2-inch page, 200 / 1.85 is raised to 150 dpi down a 4-inch page.
                Assert.Equal(new Size(649, 600), rasterizer.RasterizePage(read, Print(600, 200), 1).Size);
                // 4800 / 1.85 is lowered to 1500 dpi; a document without a read Doc is read from its data.
                Assert.Equal(new Size(1500, 600), rasterizer.RasterizePage(stream, Print(4800, 100), 0).Size);
            }
        }

        /// <summary>
        /// Print arguments carrying only a printer resolution, with X across and Y down, no
        /// graphics and empty bounds.
        /// </summary>
        private static PrintPageEventArgs Print(int x, int y)
        {
            var settings = new PageSettings { PrinterResolution = new PrinterResolution { X = x, Y = y } };
            return new PrintPageEventArgs(null, Rectangle.Empty, Rectangle.Empty, settings);
        }
    }
}
