namespace Solneto.Batch.Common.Models.UserInteraction
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a print user interaction request content object.
    /// </summary>
    public class UserInteractionRequestPrintContent
    {
        /// <summary>
        /// Gets the printer settings.
        /// </summary>
        /// <value>The printer settings.</value>
        [JsonProperty("printerSettings")]
        public SimplePrinterSettings? PrinterSettings { get; set; }

        /// <summary>
        /// Gets or sets the file path.
        /// </summary>
        /// <value>The file path.</value>
        [JsonProperty("filePath")]
        public string? FilePath { get; set; }
    }
}
