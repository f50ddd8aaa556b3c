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

        /// <summary>
        ///     Document could not be read.
        /// </summary>
        ReadError,

        /// <summary>
        ///     Document is partially downloaded.
        /// </summary>
        PartiallyDownloaded,

        /// <summary>
        ///     Document is saved because its printing was cancelled.
        /// </summary>
        SavedDueToPrintCancel,

        /// <summary>
        ///     Document is downloaded, its printing was cancelled.
        /// </summary>
        DownloadedDueToPrintCancel,

        /// <summary>
        ///     Document is in progress.
        /// </summary>
        InProgress,

        /// <summary>
        ///     Document is ready.
        /// </summary>
        Ready,

        /// <summary>
        ///     Document is completed.
        /// </summary>
        Completed,

        /// <summary>
        ///     Document is stopped automatically.
        /// </summary>
        AutomaticStop,

        /// <summary>
        ///     Document is stopped by the user.
        /// </summary>
        ManualStop,

        /// <summary>
        ///     Document could not be opened.
        /// </summary>
        CouldNotOpen,
    }
}
