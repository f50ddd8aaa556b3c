namespace Solneto.Batch.Common.Models.UserInteraction
{
    /// <summary>
    ///     Represents a user interaction response status.
    /// </summary>
    public enum UserInteractionResponseStatus
    {
        /// <summary>
        ///     Response with confirmation.
        /// </summary>
        Confirmation,

        /// <summary>
        ///     Response with result.
        /// </summary>
        Result,

        /// <summary>
        ///     Response with error.
        /// </summary>
        Error,

        /// <summary>
        ///     Response with closed status.
        /// </summary>
        Closed,

        /// <summary>
        ///     Response with started status.
        /// </summary>
        Started,
    }
}
