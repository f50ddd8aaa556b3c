/*
 * Opens a PDF file and exposes it as a lazy sequence of wrapped documents. If the file carries no
 * embedded PDFs, the sequence is the file itself; otherwise it is every leaf PDF found by
 * recursing through the embedded files, so a portfolio becomes its member documents. The file's
 * Doc is held for the enumerator's lifetime and released on dispose. Each embedded Doc created
 * during enumeration is handed to the consumer inside its wrapper.
 */
using Solneto.Batch.Common;
using Solneto.Batch.Common.PDF;
using System;
using System.Collections.Generic;
using WebSupergoo.ABCpdf10;
using WebSupergoo.ABCpdf10.Objects;

namespace Solneto.Batch.AbcPdfHelper
{
    internal sealed class PdfDataEnumerator : IPdfDataEnumerator, IDisposable
    {
        private readonly Doc _pdfDocument;
        private readonly IEnumerable<IPdfDoc> _documentsData;

        IEnumerable<IPdfDoc> IPdfDataEnumerator.DocumentsData
        {
            get { return _documentsData; }
        }

        internal PdfDataEnumerator(string filePath)
        {
            Guard.ThrowOnStringNullOrEmpty(filePath, "filePath");

            _pdfDocument = new Doc();
            _pdfDocument.Read(filePath, new XReadOptions { OpenPortfolios = false });
            // Nothing is enumerated yet. The iterator runs only when DocumentsData is walked, and
            // each walk reads _pdfDocument again and creates fresh embedded Docs, so the
            // enumerator must stay undisposed until consumers are done.
            _documentsData = EnumeratePdfDocumentsData(_pdfDocument, filePath);
        }

        void IDisposable.Dispose()
        {
            Dispose(false);
        }

        private void Dispose(bool disposing)
        {
            _pdfDocument.Dispose();
        }

        /// <summary>
        /// Yields the document itself when it has no embedded files, or when none of them is a
        /// decompressible PDF by subtype or .pdf name. Otherwise it yields only what the recursion
        /// finds inside each embedded PDF, and never the containing document.
        /// </summary>
        private static IEnumerable<IPdfDoc> EnumeratePdfDocumentsData(Doc document, string filePath = null, byte[] data = null)
        {
            var embeddedFileDict = document.ObjectSoup.Catalog.GetEmbeddedFiles();

            if (embeddedFileDict == null || embeddedFileDict.Count == 0)
            {
                yield return new AbcPdfDoc(document);
                yield break;
            }

            bool hasPdfPortfolios = false;
            foreach (var embeddedFile in embeddedFileDict.Values)
            {
                var embeddedFileData = embeddedFile.EmbeddedFile;
                if (embeddedFileData != null && embeddedFileData.Decompress() && (String.Equals(embeddedFileData.Subtype, "application/pdf", StringComparison.OrdinalIgnoreCase)
                                                            || (!String.IsNullOrEmpty(embeddedFile.Uri) && embeddedFile.Uri.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))))
                {
                    hasPdfPortfolios = true;
                    var embeddedDocument = new Doc();
                    embeddedDocument.Read(embeddedFileData.GetData(), new XReadOptions { OpenPortfolios = false });

                    // Recursion handles portfolios nested inside embedded PDFs, and only the leaf
                    // documents are yielded; a nested portfolio that is not itself yielded is
                    // disposed here.
                    var isLeaf = false;
                    foreach (var pdfDoc in EnumeratePdfDocumentsData(embeddedDocument))
                    {
                        // This reference check is true only when the embedded document was yielded
                        // as its own leaf. If it was just a portfolio, e.g. B holding C, only C is
                        // yielded and B is disposed once its loop ends.
                        isLeaf |= ((AbcPdfDoc)pdfDoc).Document == embeddedDocument;
                        yield return pdfDoc;
                    }
                    if (!isLeaf)
                        embeddedDocument.Dispose();
                }
            }
            if (!hasPdfPortfolios)
            {
                yield return new AbcPdfDoc(document);
            }
        }
    }
}
