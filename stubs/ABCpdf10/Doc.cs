// Stand-in for the Doc class of the commercial ABCpdf 10 library (WebSupergoo.ABCpdf10), which no
// package registry here serves. Only the members called by Solneto.Batch.AbcPdfHelper and
// Solneto.Batch.AbcPdfRasterizer are given; the PDF work is handed on to PDFsharp.
using System;
using System.IO;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using WebSupergoo.ABCpdf10.Objects;

namespace WebSupergoo.ABCpdf10
{
    /// <summary>
    /// A PDF document, held as a PDFsharp document open for changes.
    /// </summary>
    public class Doc : IDisposable
    {
        internal PdfDocument Pdf { get; private set; } = new PdfDocument();

        /// <summary>The current page, 1-based.</summary>
        public int PageNumber { get; set; } = 1;

        public int PageCount
        {
            get { return Pdf.PageCount; }
        }

        public ObjectSoup ObjectSoup
        {
            get { return new ObjectSoup(this); }
        }

        public XRendering Rendering { get; }

        public Doc()
        {
            Rendering = new XRendering(this);
        }

        // Portfolios are always read unopened: their members stay embedded files
        // (XReadOptions.OpenPortfolios is false wherever this is called).
        public void Read(string path, XReadOptions options)
        {
            using (var stream = File.OpenRead(path))
            {
                Read(stream, options);
            }
        }

        public void Read(byte[] data, XReadOptions options)
        {
            Read(new MemoryStream(data), options);
        }

        public void Read(Stream stream, XReadOptions options)
        {
            Pdf.Dispose();
            Pdf = PdfReader.Open(stream, PdfDocumentOpenMode.Modify);
            PageNumber = 1;
        }

        /// <summary>The document saved as PDF into a new stream, at its start.</summary>
        public Stream GetStream()
        {
            var stream = new MemoryStream();
            Pdf.Save(stream, false);
            stream.Position = 0;
            return stream;
        }

        /// <summary>Adds a blank Letter page at the end.</summary>
        public void AddPage()
        {
            Pdf.AddPage().Size = PageSize.Letter;
        }

        /// <summary>Appends the pages of another document at the end (PDFsharp imports them from a saved copy).</summary>
        public void Append(Doc doc)
        {
            using (var source = PdfReader.Open(doc.GetStream(), PdfDocumentOpenMode.Import))
            {
                foreach (var page in source.Pages)
                {
                    Pdf.AddPage(page);
                }
            }
        }

        public void Save(string path)
        {
            Pdf.Save(path);
        }

        public void Dispose()
        {
            Pdf.Dispose();
        }
    }
}
