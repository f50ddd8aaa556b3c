namespace Solneto.Batch.Common.Models
{
    /// <summary>
    ///     Represents batch operation.
    /// </summary>
    public enum BatchOperation
    {
        /// <summary>
        ///     Save document to file.
        /// </summary>
        Save,

        /// <summary>
        ///     Print document to printer.
        /// </summary>
        Print
    }
}
