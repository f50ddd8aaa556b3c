/*
 * A disposable sequence of PDF documents, each exposed as an IPdfDoc.
 */
using System;
using System.Collections.Generic;

namespace Solneto.Batch.Common.PDF
{
    public interface IPdfDataEnumerator : IDisposable
    {
        IEnumerable<IPdfDoc> DocumentsData { get; }
    }
}
