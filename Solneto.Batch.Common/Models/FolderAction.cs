namespace Solneto.Batch.Common.Models
{
    using System;
    using System.Xml.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a folder action performed on temporal application folders.
    /// </summary>
    [Serializable]
    public sealed class FolderAction
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// Represents the type of the serialized XML document.
        /// </value>
        [XmlElement(ElementName = "type")]
        [JsonProperty("type")]
        public string? Type { get; set; }

        /// <summary>
        /// Gets or sets the operation.
        /// </summary>
        /// <value>
        /// The operation.
        /// </value>
        [XmlElement(ElementName = "operation")]
        [JsonProperty("operation")]
        public FolderActionType Operation { get; set; }

        /// <summary>
        /// Gets or sets the path.
        /// </summary>
        /// <value>
        /// The path.
        /// </value>
        [XmlElement(ElementName = "path")]
        [JsonProperty("path")]
        public string? Path { get; set; }

        /// <summary>
        /// Gets or sets the folders.
        /// </summary>
        /// <value>
        /// The folders.
        /// </value>
        [XmlElement(ElementName = "folders")]
        [JsonProperty("folders")]
        public string[]? Folders { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        [XmlElement(ElementName = "message")]
        [JsonProperty("message")]
        public string? Message { get; set; }
    }
}
