namespace Solneto.Batch.Common.Models
{
    using System;
    using System.Xml.Serialization;

    /// <summary>Represents the batch settings model and behaviors.</summary>
    [Serializable]
    public sealed class BatchSettings : IEquatable<BatchSettings>
    {
        /// <summary>Gets or sets a value indicating whether a user prompt should is shown to describe where to save the resulting merged file or not.</summary>
        [XmlElement(ElementName = "promptForLocation", Type = typeof(bool))]
        public bool PromptForLocation { get; set; }

        /// <summary>Gets or sets the save directory for the resulting merged output file.</summary>
        [XmlElement(ElementName = "saveDirectory", Type = typeof(string))]
        public string? SaveDirectory { get; set; }

        /// <summary>Gets or sets a value indicating whether logging is enabled or not.</summary>
        [XmlElement(ElementName = "enableLogging", Type = typeof(bool))]
        public bool EnableLogging { get; set; }

        /// <summary>Gets or sets the directory for log files.</summary>
        [XmlElement(ElementName = "logDirectory", Type = typeof(string))]
        public string? LogDirectory { get; set; }

        /// <summary>Gets or sets the maximum size of the log file.</summary>
        [XmlElement(ElementName = "tempDirectory", Type = typeof(int?))]
        public int? MaxLogSize { get; set; }

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="other">The other object.</param>
        /// <returns>true if the specified object is equal to this instance; otherwise, false.</returns>
        public bool Equals(BatchSettings? other)
        {
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other is null)
            {
                return false;
            }

            // Plain string equality, so a null directory and an empty directory compare as
            // different here.
            return PromptForLocation == other.PromptForLocation
                && SaveDirectory == other.SaveDirectory
                && EnableLogging == other.EnableLogging
                && LogDirectory == other.LogDirectory
                && MaxLogSize == other.MaxLogSize;
        }

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to this instance; otherwise, false.</returns>
        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact type is compared, so an instance of any other type is never equal even if
            // it has the same fields.
            return !(obj is null || obj.GetType() != typeof(BatchSettings)) && Equals((BatchSettings)obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
        public override int GetHashCode()
        {
            // Null and empty directories both hash to 0, which stays consistent with Equals
            // because unequal values may share a hash.
            return unchecked((((((((0 * 397) + (string.IsNullOrEmpty(SaveDirectory) ? 0 : SaveDirectory.GetHashCode())) * 397) + (string.IsNullOrEmpty(LogDirectory) ? 0 : LogDirectory.GetHashCode())) * 397) + MaxLogSize.GetHashCode()) * 397) + PromptForLocation.GetHashCode()) * 397 + EnableLogging.GetHashCode();
        }
    }
}
