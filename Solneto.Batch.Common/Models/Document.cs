namespace Solneto.Batch.Common.Models
{
    using System;
    using System.Xml.Serialization;

    /// <summary>Represents a document to batch.</summary>
    [Serializable]
    public class Document : IEquatable<Document>
    {
        private DocumentStatus _status;

        /// <summary>Raised when the status changes to a different value; the sender is the document.</summary>
        [field: NonSerialized]
        public event EventHandler? StatusChanged;

        /// <summary>Gets or sets the document id.</summary>
        [XmlElement(ElementName = "id", Type = typeof(string))]
        public string? Id { get; set; }

        /// <summary>Gets or sets the document name.</summary>
        [XmlElement(ElementName = "name", Type = typeof(string))]
        public string? Name { get; set; }

        /// <summary>Gets or sets the url the document is downloaded from.</summary>
        [XmlElement(ElementName = "url", Type = typeof(string))]
        public string? Url { get; set; }

        /// <summary>Gets or sets the document status.</summary>
        [XmlElement(ElementName = "status", Type = typeof(DocumentStatus))]
        public DocumentStatus Status
        {
            get { return _status; }
            set
            {
                if (_status == value)
                {
                    return;
                }

                _status = value;
                StatusChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Gets or sets the date; <see cref="DateTime.MinValue" /> means not set.</summary>
        [XmlElement(ElementName = "date", Type = typeof(DateTime))]
        public DateTime Date { get; set; }

        /// <summary>Gets or sets the number of pages.</summary>
        [XmlElement(ElementName = "pages", Type = typeof(int))]
        public int Pages { get; set; }

        /// <summary>Gets or sets the file size in bytes.</summary>
        [XmlElement(ElementName = "fileSize", Type = typeof(long))]
        public long FileSize { get; set; }

        /// <summary>Documents are equal when their ids are equal.</summary>
        /// <param name="other">The other document.</param>
        /// <returns>true if the ids are equal; otherwise, false.</returns>
        public bool Equals(Document? other)
        {
            return other is not null && (ReferenceEquals(this, other) || Id == other.Id);
        }

        /// <summary>Determines whether the specified object is an equal document.</summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to this instance; otherwise, false.</returns>
        public override bool Equals(object? obj)
        {
            return Equals(obj as Document);
        }

        /// <summary>Returns the hash code of the id.</summary>
        /// <returns>A hash code for this instance.</returns>
        public override int GetHashCode()
        {
            return Id?.GetHashCode() ?? 0;
        }
    }
}
