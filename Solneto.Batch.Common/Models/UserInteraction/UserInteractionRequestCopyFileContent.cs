namespace Solneto.Batch.Common.Models.UserInteraction
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a copy file user interaction request content object.
    /// </summary>
    public class UserInteractionRequestCopyFileContent
    {
        /// <summary>
        /// Gets or sets the source path.
        /// </summary>
        /// <value>
        /// The source path.
        /// </value>
        [JsonProperty("from")]
        public string? From { get; set; }

        /// <summary>
        /// Gets or sets the destination path.
        /// </summary>
        /// <value>
        /// The destination path.
        /// </value>
        [JsonProperty("to")]
        public string? To { get; set; }
    }
}
