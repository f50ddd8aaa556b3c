namespace Solneto.Batch.Common.PDF
{
    using System;
    using System.IO;

    /// <summary>A PDF document with a input data stream.</summary>
    public sealed class StreamPdfDoc : IPdfDoc, IDisposable
    {
        private readonly Stream _data;
        private readonly int _pageCount;

        /// <summary>
        /// Initializes a new instance of the <see cref="StreamPdfDoc"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="pageCount">The page count.</param>
        public StreamPdfDoc(Stream data, int pageCount)
        {
            // A zero page count is accepted; only negative counts are rejected.
            Guard.ThrowOnNull(data, nameof(data));
            if (pageCount < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(pageCount));
            }

            // The stream is kept as given, not copied, so its position and lifetime are shared
            // with the caller.
            _data = data;
            _pageCount = pageCount;
        }

        /// <summary>Gets the data.</summary>
        /// <value>The data.</value>
        public Stream Data
        {
            get { return _data; }
        }

        /// <summary>Gets the PDF page count.</summary>
        /// <value>The page count.</value>
        public int PageCount
        {
            get { return _pageCount; }
        }

        /// <summary>Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
        public void Dispose()
        {
            // Disposing this document closes the caller's stream too; do not use Data afterwards.
            _data.Dispose();
        }
    }
}
