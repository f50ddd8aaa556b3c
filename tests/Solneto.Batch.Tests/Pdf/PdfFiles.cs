/*
 * Builds PDFs in memory with PDFsharp for the PDF tests and writes them into a unique temporary
 * folder that Dispose deletes with its contents. Pdf makes pages of the given widths at a fixed
 * height, and Widths reads them back, so a test can check page order. Portfolio attaches files to
 * a one-page PDF of this kind and then adjusts each embedded stream. Save turns a document into
 * bytes for both.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Filters;
using PdfSharp.Pdf.IO;

namespace Solneto.Batch.Tests.Pdf
{
    /// <summary>Small PDFs made with PDFsharp in a temporary folder; each page is told apart by its width.</summary>
    internal sealed class PdfFiles : IDisposable
    {
        /// <summary>
        /// The N format gives 32 hex digits with no hyphens.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "pdf-tests-" + Guid.NewGuid().ToString("N"));

        public PdfFiles()
        {
            Directory.CreateDirectory(_folder);
        }

        public string PathOf(string name)
        {
            return Path.Combine(_folder, name);
        }

        public string Write(string name, byte[] data)
        {
            File.WriteAllBytes(PathOf(name), data);
            // Returns the full path, so the call can be passed straight to the helper under test.
            return PathOf(name);
        }

        public static byte[] Pdf(params int[] widths)
        {
            using (var document = new PdfDocument())
            {
                foreach (var width in widths)
                {
                    var page = document.AddPage();
                    // Widths are in points and the height is always 288 points, so width alone
                    // tells the pages apart.
                    page.Width = XUnit.FromPoint(width);
                    page.Height = XUnit.FromPoint(288);
                }
                return Save(document);
            }
        }

        /// <summary>
        /// A one-page PDF of width 50 carrying the given files, Flate-compressed, in its /Names /EmbeddedFiles tree.
        /// PDF data under a name not ending in .pdf gets the /Subtype application/pdf.
        /// </summary>
        public static byte[] Portfolio(params (string Name, byte[] Data)[] files)
        {
            // Opens a fresh one-page PDF of width 50 for modification, so the attachments are
            // added to a real PDF.
            using (var document = PdfReader.Open(new MemoryStream(Pdf(50)), PdfDocumentOpenMode.Modify))
            {
                foreach (var file in files)
                {
                    document.AddEmbeddedFile(file.Name, new MemoryStream(file.Data));
                }
                // The catalog's /Names /EmbeddedFiles /Names array alternates a name with its file
                // specification, so the loop steps by two.
                var names = document.Internals.Catalog.Elements.GetDictionary("/Names").Elements.GetDictionary("/EmbeddedFiles").Elements.GetArray("/Names");
                for (int i = 0; i < names.Elements.Count; i += 2)
                {
                    // /EF /F is the embedded file stream of the specification that follows the
                    // name at i.
                    var stream = names.Elements.GetDictionary(i + 1).Elements.GetDictionary("/EF").Elements.GetDictionary("/F");
                    // Data starting with %PDF under a name not ending in .pdf gets the subtype.
                    // For example, a nested portfolio named inner gets it, while a.pdf and
                    // note.txt do not.
                    if (!names.Elements.GetString(i).EndsWith(".pdf") && Encoding.ASCII.GetString(stream.Stream.Value).StartsWith("%PDF"))
                    {
                        stream.Elements.SetName("/Subtype", "/application/pdf");
                    }
                    // Every stream is compressed after the check, because the check reads the raw
                    // bytes. /Filter tells readers to inflate the stream.
                    stream.Stream.Value = Filtering.FlateDecode.Encode(stream.Stream.Value, PdfFlateEncodeMode.Default);
                    stream.Elements.SetName("/Filter", "/FlateDecode");
                }
                return Save(document);
            }
        }

        /// <summary>
        /// Takes ownership of the stream and disposes it. Import mode is enough to read the pages,
        /// and widths are cut to whole points.
        /// </summary>
        public static int[] Widths(Stream pdf)
        {
            using (pdf)
            using (var document = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
            {
                return document.Pages.Cast<PdfPage>().Select(x => (int)x.Width.Point).ToArray();
            }
        }

        private static byte[] Save(PdfDocument document)
        {
            var stream = new MemoryStream();
            // Saves into memory; the false argument leaves the stream open.
            document.Save(stream, false);
            return stream.ToArray();
        }

        public void Dispose()
        {
            // Recursive, so everything the tests wrote goes with the folder.
            Directory.Delete(_folder, true);
        }
    }
}
