using System.Linq;
using Solneto.Batch.Common.Models;
using Xunit;

namespace Solneto.Batch.Tests.Common
{
    public class ModelsTests
    {
        [Fact]
        public void DocumentsWithTheSameIdAreEqualAndStatesCompareTheirDocuments()
        {
            var first = new BatchState { Documents = new[] { new Document { Id = "1", Name = "a" }, new Document { Id = "2" } } };
            var resent = new BatchState { Documents = new[] { new Document { Id = "1", Name = "b" }, new Document { Id = "2" } } };
            var other = new BatchState { Documents = new[] { new Document { Id = "1" }, new Document { Id = "3" } } };

            Assert.Equal(first, resent);
            Assert.Equal(first.GetHashCode(), resent.GetHashCode());
            Assert.NotEqual(first, other);
            Assert.Contains(new Document { Id = "2" }, first.Documents);
            Assert.False(first.Documents.SequenceEqual(first.Documents.Reverse()));
        }
    }
}
