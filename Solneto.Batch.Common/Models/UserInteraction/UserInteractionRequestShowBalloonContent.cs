namespace Solneto.Batch.Common.Models.UserInteraction
{
    using Newtonsoft.Json;

    /// <summary>Represents a balloon tooltip user interaction request content object.</summary>
    public class UserInteractionRequestShowBalloonContent
    {
        /// <summary>Gets or sets the title.</summary>
        /// <value>The title.</value>
        [JsonProperty("title")]
        public string? Title { get; set; }

        /// <summary>Gets or sets the text.</summary>
        /// <value>The text.</value>
        [JsonProperty("text")]
        public string? Text { get; set; }
    }
}
