namespace Solneto.Batch.Common.Models.UserInteraction
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a merge user interaction request content object.
    /// </summary>
    public class UserInteractionRequestMergeContent
    {
        /// <summary>
        /// Gets or sets the output.
        /// </summary>
        /// <value>
        /// The output.
        /// </value>
        [JsonProperty("destFile")]
        public string? DestFile { get; set; }

        /// <summary>
        /// Gets or sets the input.
        /// </summary>
        /// <value>
        /// The input.
        /// </value>
        [JsonProperty("filesToMerge")]
        public string[]? FilesToMerge { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to insert blank page.
        /// </summary>
        /// <value>
        ///   <c>true</c> to insert blank page; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("insertBlankPage")]
        public bool InsertBlankPage { get; set; }
    }
}
