namespace Solneto.Batch.Common.Models
{
    using Newtonsoft.Json;

    /// <summary>Represents the batch output model.</summary>
    public class BatchStateDownload
    {
        /// <summary>Gets or sets the user information.</summary>
        /// <value>The user information.</value>
        [JsonProperty("userInfo")]
        public UserInfo? UserInfo { get; set; }

        /// <summary>Gets or sets the batch state.</summary>
        /// <value>The batch state.</value>
        [JsonProperty("batchState")]
        public BatchState? BatchState { get; set; }
    }
}
