namespace Solneto.Batch.Common.Models.UserInteraction
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a user interaction request object.
    /// </summary>
    public class UserInteractionRequest
    {
        /// <summary>
        /// Gets or sets the type of the interaction.
        /// </summary>
        /// <value>
        /// The type of the interaction.
        /// </value>
        [JsonProperty("requestType")]
        public UserInteractionRequestType RequestType { get; set; }

        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        /// <value>
        /// The content.
        /// </value>
        [JsonProperty("content")]
        public string? Content { get; set; }
    }
}
