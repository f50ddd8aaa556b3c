namespace Solneto.Batch.Common.Models.UserInteraction
{
    using Newtonsoft.Json;

    /// <summary>Represents the user interaction response object.</summary>
    public class UserInteractionResponse
    {
        /// <summary>Gets or sets the status.</summary>
        /// <value>The status.</value>
        [JsonProperty("status")]
        public UserInteractionResponseStatus Status { get; set; }

        /// <summary>Gets or sets the content.</summary>
        /// <value>The content.</value>
        [JsonProperty("content")]
        public string? Content { get; set; }

        /// <summary>Gets or sets the error message.</summary>
        /// <value>The error message.</value>
        [JsonProperty("errorMessage")]
        public string? ErrorMessage { get; set; }
    }
}
