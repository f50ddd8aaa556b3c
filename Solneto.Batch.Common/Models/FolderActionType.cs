namespace Solneto.Batch.Common.Models
{
    /// <summary>
    ///     Represents a Folder action type.
    /// </summary>
    public enum FolderActionType
    {
        /// <summary>
        ///     File system operation to get folders of specified path [<see cref="FolderAction.Operation" />].
        /// </summary>
        GetSubFolders
    }
}
