namespace Solneto.Batch.Common.Models.UserInteraction
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a check user interaction response object.
    /// </summary>
    public class CheckUserInteractionResponse
    {
        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        [JsonProperty("status")]
        public CheckUserInteractionResponseStatus Status { get; set; }
    }
}
