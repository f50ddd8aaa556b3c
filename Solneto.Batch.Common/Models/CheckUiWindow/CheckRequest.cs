namespace Solneto.Batch.Common.Models.CheckUiWindow
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a UI window check request object.
    /// </summary>
    public class CheckRequest
    {
        /// <summary>
        /// Gets or sets the request id.
        /// </summary>
        [JsonProperty("requestId")]
        public string? RequestId { get; set; }
    }
}
