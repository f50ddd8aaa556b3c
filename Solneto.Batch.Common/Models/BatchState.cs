namespace Solneto.Batch.Common.Models
{
    using System;
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>Represents the batch state model.</summary>
    [Serializable]
    public class BatchState : IEquatable<BatchState>
    {
        /// <summary>
        /// One shared empty array stands in for null, so Documents is never null and callers need
        /// no null checks.
        /// </summary>
        private static readonly Document[] EmptyDocuments = new Document[0];

        private Document[] _documents = EmptyDocuments;

        /// <summary>Gets or sets the documents to batch.</summary>
        [XmlArray(ElementName = "documents")]
        public Document[] Documents
        {
            get { return _documents; }
            // Assigning null, which XML deserialization may do, stores the shared empty array
            // instead.
            set { _documents = value ?? EmptyDocuments; }
        }

        /// <summary>Gets or sets the batch operation (print or merge).</summary>
        [XmlElement(ElementName = "operation", Type = typeof(BatchOperation))]
        public BatchOperation Operation { get; set; }

        /// <summary>Gets or sets a value indicating whether the batch process should create a merged output file or not.</summary>
        [XmlElement(ElementName = "mergeFiles", Type = typeof(bool))]
        public bool MergeFiles { get; set; }

        /// <summary>Gets or sets a value indicating whether a blank page item should be inserted between two merged documents.</summary>
        [XmlElement(ElementName = "insertBlankPage", Type = typeof(bool))]
        public bool InsertBlankPage { get; set; }

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="other">The other object.</param>
        /// <returns>true if the specified object is equal to this instance; otherwise, false.</returns>
        public bool Equals(BatchState? other)
        {
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other is null)
            {
                return false;
            }

            return Operation == other.Operation
                && MergeFiles == other.MergeFiles
                && InsertBlankPage == other.InsertBlankPage
                && Documents.SequenceEqual(other.Documents);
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

            return !(obj is null || obj.GetType() != typeof(BatchState)) && Equals((BatchState)obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
        public override int GetHashCode()
        {
            // Only the lowest bit of Operation survives a 31-bit shift, landing in the sign bit;
            // values 0 and 2 give 0, value 1 gives int.MinValue.
            var hash = (int)Operation << 31;
            var contentHash = unchecked((397 * MergeFiles.GetHashCode()) + InsertBlankPage.GetHashCode());

            foreach (var doc in Documents)
            {
                if (doc != null)
                {
                    // XOR ignores order, which stays consistent with the order-sensitive Equals,
                    // since equal states still produce equal hashes.
                    contentHash = unchecked(contentHash ^ doc.GetHashCode());
                }
            }

            // Masking clears the sign bit so the documents part cannot disturb the bit set from
            // Operation.
            hash += contentHash & int.MaxValue;
            return hash;
        }
    }
}
