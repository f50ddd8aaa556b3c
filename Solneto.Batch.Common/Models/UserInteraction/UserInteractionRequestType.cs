namespace Solneto.Batch.Common.Models.UserInteraction
{
    /// <summary>
    ///     Represents a user interaction request type.
    /// </summary>
    public enum UserInteractionRequestType
    {
        /// <summary>
        ///     Request to get a location to save a file.
        /// </summary>
        PromptForLocation,

        /// <summary>
        ///     Request to get a printer to print a document.
        /// </summary>
        PromptForPrint,

        /// <summary>
        ///     Request to print saved document to file.
        /// </summary>
        Print,

        /// <summary>
        ///     Request to check activity.
        /// </summary>
        CheckActivity,

        /// <summary>
        ///     Request to check app is updated correctly.
        /// </summary>
        Update,

        /// <summary>
        ///     Request to show congratulatory message.
        /// </summary>
        ShowBalloonInfo,

        /// <summary>
        ///     Request to check if web ui window is already opened.
        /// </summary>
        IsWebUiWindowOpened,

        /// <summary>
        ///     Request to set culture.
        /// </summary>
        SetCulture,

        /// <summary>
        ///     Request to copy a file to another location.
        /// </summary>
        CopyFile,

        /// <summary>
        ///     Request to merge documents.
        /// </summary>
        Merge,

        /// <summary>
        ///     Request the list of folders
        /// </summary>
        GetFolders,
    }
}
