/*
 * Implements page counting, merging and document enumeration with ABCpdf for PDF files that may be
 * portfolios of embedded PDFs. Counting and merging both read the file, expand it with the
 * recursive EnumeratePdfDocuments into its leaf documents, and dispose each leaf after use.
 * Merging appends the leaves in order into one output Doc and threads a first-document flag
 * through every file, so optional blank separator pages fall only between documents. The static
 * constructor installs the ABCpdf license before any instance is used, and warnings go to an
 * optional logger.
 */
using Solneto.Batch.Common;
using Solneto.Batch.Common.Extensions;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.PDF;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using WebSupergoo.ABCpdf10;
using WebSupergoo.ABCpdf10.Objects;

namespace Solneto.Batch.AbcPdfHelper
{
    public sealed class PdfHelper : IPdfHelper
    {
        /// <summary>
        /// static constructor for initialization
        /// </summary>
        static PdfHelper()
        {
            // Runs once, before the first use of PdfHelper. The license description is traced only
            // when initialization reports success, and a failure is not raised here.
            Trace.WriteLineIf(AbcPdfDoc.Init(), XSettings.LicenseDescription);
        }

        private readonly ILogger _logger;

        /// <summary>
        /// Initialize a new instance of PdfHelper class
        /// </summary>
        /// <param name="logger"></param>
        public PdfHelper(ILogger logger)
        {
            // The logger may be null; Log then drops warnings.
            _logger = logger;
        }

        /// <summary>
        /// Get the number of pages in the PDF document
        /// </summary>
        /// <param name="filePath">The path to the PDF document</param>
        /// <returns>Total pages in the PDF document</returns>
        int IPdfHelper.GetPageCount(string filePath)
        {
            Guard.ThrowOnStringNullOrEmpty(filePath, "filePath");

            // Text-like files such as report.csv count as one page without being opened as PDF.
            if (SinglePageFileExtensions.Any(x => x.Equals(Path.GetExtension(filePath), StringComparison.OrdinalIgnoreCase)))
            {
                return 1;
            }
            
            int pageCount = 0;
            
            using (var document = new Doc())
            {
                document.Read(filePath, new XReadOptions { OpenPortfolios = false });
                // For a portfolio holding PDFs of 3 and 2 pages this sums to 5; the portfolio's
                // own pages are not counted.
                foreach (var embeddedDocument in EnumeratePdfDocuments(document))
                {
                    try
                    {
                        pageCount += embeddedDocument.PageCount;
                    }
                    finally
                    {
                        embeddedDocument.Dispose();
                    }
                }
            }

            return pageCount;
        }

        void IPdfHelper.Merge(string destFile, IEnumerable<string> filesToMerge, bool insertBlankPage = false)
        {
            Guard.ThrowOnStringNullOrEmpty(destFile, "destFile");
            Guard.ThrowOnNull(filesToMerge, "filesToMerge");
            // Carried across all files, so a blank page is never put before the very first
            // appended document.
            bool isFirstDocument = true;

            using (var document = new Doc())
            {
                // Null or empty names are skipped quietly, and missing files are logged and
                // skipped, so the output is saved even when no input was merged.
                foreach (string file in filesToMerge.Where(x => !String.IsNullOrEmpty(x)))
                {
                    if (File.Exists(file))
                    {
                        isFirstDocument = MergeDocument(file, document, insertBlankPage, isFirstDocument);
                    }
                    else
                    {
                        Log("File '{0}' doesn't exist.", file);
                    }
                }
                document.Save(destFile);
            }
        }

        IPdfDataEnumerator IPdfHelper.EnumeratePdfDocumentsData(string filePath)
        {
            return new PdfDataEnumerator(filePath);
        }

        private static readonly string[] SinglePageFileExtensions = { ".txt", ".htm", ".html", ".csv", ".xml" };

        /// <summary>
        /// Merges a "source" document to the end of your "main" PDF document and returns is "first document" status after merge operation.
        /// </summary>
        /// <param name="srcFile">Source document</param>
        /// <param name="destDocument">destination document</param>
        /// <param name="insertBlankPage">Indicates whether to insert a blank page to the result if required.</param>
        /// <param name="isFirstDocument">Indicates whether the source document is the first document in the sequence being merged.</param>
        /// <returns>True - is first document was merged, False - otherwise.</returns>
        private bool MergeDocument(string srcFile, Doc destDocument, bool insertBlankPage, bool isFirstDocument)
        {
            using (var srcDocument = new Doc())
            {
                srcDocument.Read(srcFile, new XReadOptions { OpenPortfolios = false });
                foreach (var embeddedDocument in EnumeratePdfDocuments(srcDocument))
                {
                    try
                    {
                        // With X holding one PDF and Y a portfolio of two, the output order is X,
                        // blank, Y1, blank, Y2.
                        if (insertBlankPage && !isFirstDocument) // inserting a blank page
                        {
                            destDocument.AddPage();
                        }
                        // Cleared before Append, so a document whose append fails still counts as
                        // placed, and its blank page stays in the output.
                        isFirstDocument = false;
                        destDocument.Append(embeddedDocument);
                    }
                    catch (Exception exc)
                    {
                        // Failures are logged per embedded document, and merging continues with
                        // the next one.
                        Log("File '{0}' can't be merged. Error: {1}", srcFile, exc);
                    }
                    finally
                    {
                        embeddedDocument.SafeDispose();
                    }
                }
            }

            return isFirstDocument;
        }

        /// <summary>
        /// Same recursion as the enumerator's: yields the document itself when it has no embedded
        /// PDF, otherwise only the leaf PDFs inside, read into new Docs that the caller must
        /// dispose.
        /// </summary>
        private static IEnumerable<Doc> EnumeratePdfDocuments(Doc document)
        {
            var embeddedFileDict = document.ObjectSoup.Catalog.GetEmbeddedFiles();
            if (embeddedFileDict == null || embeddedFileDict.Count == 0)
            {
                yield return document;
                yield break;
            }

            bool hasPdfPortfolios = false;
            foreach (var embeddedFile in embeddedFileDict.Values)
            {
                var data = embeddedFile.EmbeddedFile;
                if (data != null && data.Decompress()
                    && (String.Equals(data.Subtype, "application/pdf", StringComparison.OrdinalIgnoreCase)
                        || (!String.IsNullOrEmpty(embeddedFile.Uri) && embeddedFile.Uri.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))))
                {
                    hasPdfPortfolios = true;
                    var embeddedDocument = new Doc();
                    embeddedDocument.Read(data.GetData(), new XReadOptions { OpenPortfolios = false });

                    var isLeaf = false;
                    foreach (var pdfDoc in EnumeratePdfDocuments(embeddedDocument))
                    {
                        // The comparison runs before the yield because the caller disposes pdfDoc
                        // before this loop resumes.
                        isLeaf |= pdfDoc == embeddedDocument;
                        yield return pdfDoc;
                    }
                    // a nested portfolio yields its leaves, which the caller disposes, but not itself
                    if (!isLeaf)
                        embeddedDocument.Dispose();
                }
            }
            // Reached when embedded files exist but none is a PDF, e.g. a file carrying only image
            // attachments.
            if (!hasPdfPortfolios)
            {
                yield return document;
            }
        }

        /// <summary>
        /// Prefixes every message with [Merge]; nothing is written when no logger was given.
        /// </summary>
        private void Log(string messageFormat, string file, Exception exc = null)
        {
            if (_logger != null)
            {
                _logger.Warning("[Merge] " + messageFormat, file, exc);
            }
        }
    }
}
