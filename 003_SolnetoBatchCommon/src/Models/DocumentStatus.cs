namespace Solneto.Batch.Common.Models
{
    /// <summary>
    ///     Represents the state of the <see cref="Document" /> in batch.
    /// </summary>
    public enum DocumentStatus
    {
        /// <summary>
        ///     Document is queued for downloading.
        /// </summary>
        Queued,

        /// <summary>
        ///     Document is downloading.
        /// </summary>
        Downloading,

        /// <summary>
        ///     Document is downloaded.
        /// </summary>
        Downloaded,

        /// <summary>
        ///     Document is being saved to file.
        /// </summary>
        Saving,

        /// <summary>
        ///     Document is saved.
        /// </summary>
        Saved,

        /// <summary>
        ///     Document is being printed.
        /// </summary>
        Printing,

        /// <summary>
        ///     Document is printed.
        /// </summary>
        Printed,

        /// <summary>
        ///     Document is cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        ///     Document is paused.
        /// </summary>
        Paused,

        /// <summary>
        ///     Error happened while working with document.
        /// </summary>
        Error,
    }
}
