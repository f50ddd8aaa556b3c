/*
 * PDF file operations: counting pages, merging files into one destination with an insertBlankPage
 * option, and enumerating the documents in a file.
 */
using System.Collections.Generic;

namespace Solneto.Batch.Common.PDF
{
    public interface IPdfHelper
    {
        int GetPageCount(string filePath);

        void Merge(string destFile, IEnumerable<string> filesToMerge, bool insertBlankPage = false);

        IPdfDataEnumerator EnumeratePdfDocumentsData(string filePath);
    }
}
