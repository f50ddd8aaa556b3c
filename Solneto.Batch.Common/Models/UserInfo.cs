namespace Solneto.Batch.Common.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// JSON model for the user's id, token and culture; the id is carried under the "uuid" property
    /// name.
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        /// <value>
        /// The user id.
        /// </value>
        [JsonProperty("uuid")]
        public string? UserId { get; set; }

        /// <summary>
        /// Gets or sets the token.
        /// </summary>
        /// <value>
        /// The token.
        /// </value>
        [JsonProperty("token")]
        public string? Token { get; set; }

        /// <summary>
        /// Gets or sets the culture.
        /// </summary>
        /// <value>
        /// The culture.
        /// </value>
        [JsonProperty("culture")]
        public string? Culture { get; set; }
    }
}
