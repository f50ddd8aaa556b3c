namespace Solneto.Batch.Common.Models
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// RDM Profile object
    /// </summary>
    [Serializable]
    public class DartProfile
    {
        /// <summary>
        /// Gets or sets the profile application.
        /// </summary>
        /// <value>
        /// The profile application.
        /// </value>
        [XmlElement(ElementName = "profileApp")]
        public string? ProfileApp { get; set; }

        /// <summary>
        /// Gets or sets the name of the profile.
        /// </summary>
        /// <value>
        /// The name of the profile.
        /// </value>
        [XmlElement(ElementName = "profileName")]
        public string? ProfileName { get; set; }

        /// <summary>
        /// Gets or sets the type of the profile.
        /// </summary>
        /// <value>
        /// The type of the profile.
        /// </value>
        [XmlElement(ElementName = "profileType")]
        public string? ProfileType { get; set; }

        /// <summary>
        /// Gets or sets the profile URI.
        /// </summary>
        /// <value>
        /// The profile URI.
        /// </value>
        [XmlElement(ElementName = "profileUri")]
        public string? ProfileUri { get; set; }

        /// <summary>
        /// Gets or sets the body.
        /// </summary>
        /// <value>
        /// The body.
        /// </value>
        [XmlElement(ElementName = "body")]
        public string? Body { get; set; }
    }
}
