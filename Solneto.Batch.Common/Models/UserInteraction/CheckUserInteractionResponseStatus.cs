namespace Solneto.Batch.Common.Models.UserInteraction
{
    /// <summary>
    ///     Represents a user interaction check response status.
    /// </summary>
    public enum CheckUserInteractionResponseStatus
    {
        /// <summary>
        ///     User interaction request is completed succefully.
        /// </summary>
        Success,

        /// <summary>
        ///     User interaction request is completed with error.
        /// </summary>
        Error
    }
}
