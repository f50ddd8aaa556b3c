namespace Solneto.Batch.Common.Models.CheckUiWindow
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a UI window check response object.
    /// </summary>
    public class CheckResponse
    {
        /// <summary>
        /// Gets or sets the request id.
        /// </summary>
        [JsonProperty("requestId")]
        public string? RequestId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the UI is opened.
        /// </summary>
        [JsonProperty("isOpened")]
        public bool IsOpened { get; set; }
    }
}
