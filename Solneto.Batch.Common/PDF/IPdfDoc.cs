/*
 * One disposable PDF document, exposed as a data stream together with its page count.
 */
using System;
using System.IO;

namespace Solneto.Batch.Common.PDF
{
    public interface IPdfDoc : IDisposable
    {
        Stream Data { get; }

        int PageCount { get; }
    }
}
