/*
 * Pins the value behaviour of the models. Document equality uses Id alone, and BatchState equality
 * compares its documents in order. StatusChanged fires only on a real change, and UserIdentity
 * parses and reformats a cookie-style token string. PrinterSettings must survive a round trip
 * through SimplePrinterSettings, and BatchSettings a round trip through XmlSerializer.
 */
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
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
            // Same ids in the same order but different names, so the states must be equal with
            // equal hash codes: names take no part in equality.
            var resent = new BatchState { Documents = new[] { new Document { Id = "1", Name = "b" }, new Document { Id = "2" } } };
            var other = new BatchState { Documents = new[] { new Document { Id = "1" }, new Document { Id = "3" } } };

            Assert.Equal(first, resent);
            Assert.Equal(first.GetHashCode(), resent.GetHashCode());
            Assert.NotEqual(first, other);
            Assert.Contains(new Document { Id = "2" }, first.Documents);
            // Ids 1 and 2 reversed no longer match position by position, so order matters when
            // documents are compared.
            Assert.False(first.Documents.SequenceEqual(first.Documents.Reverse()));
        }

        [Fact]
        public void DocumentRaisesStatusChangedOnlyForADifferentStatus()
        {
            var document = new Document();
            var raised = 0;
            document.StatusChanged += (sender, e) => { Assert.Same(document, sender); raised++; };

            document.Status = DocumentStatus.Queued;
            document.Status = DocumentStatus.Downloading;
            document.Status = DocumentStatus.Downloading;

            // Only the change to Downloading is counted. The new document must therefore already
            // be Queued, and repeating Downloading raises nothing.
            Assert.Equal(1, raised);
        }

        [Fact]
        public void UserIdentityParsesTokensAndFormatsThemBack()
        {
            // The session value goes first, under a fixed key. Each pair splits at its first '=',
            // so "a=b=c" keeps "b=c". The entry without '=' and the empty entries are dropped, and
            // the spaces in " x = y" are trimmed. Formatting writes the pairs back in insertion
            // order, each ending with ';'.
            var identity = new UserIdentity("user", "session", "a=b=c; skipped;;x = y");

            Assert.Equal("session", identity.SecurityTokens["iPlanetDirectoryPro"]);
            Assert.Equal("b=c", identity.SecurityTokens["a"]);
            Assert.Equal("y", identity.SecurityTokens["x"]);
            Assert.Equal(3, identity.SecurityTokens.Count);
            Assert.Equal("iPlanetDirectoryPro=session;a=b=c;x=y;", identity.SecurityTokensAsString);
            // A whitespace-only session with no token string yields an empty dictionary.
            Assert.Empty(new UserIdentity("user", " ").SecurityTokens);
        }

        [Fact]
        public void PrinterSettingsSurviveTheRoundTrip()
        {
            var settings = new PrinterSettings { Copies = 3, Collate = true, FromPage = 2, ToPage = 4, PrintRange = PrintRange.SomePages, MaximumPage = 9 };
            settings.DefaultPageSettings.Landscape = true;

            // FromPrinterSettings and then ToPrinterSettings must carry copies, collation, page
            // range, maximum page and landscape.
            var back = SimplePrinterSettings.ToPrinterSettings(SimplePrinterSettings.FromPrinterSettings(settings));

            Assert.Equal(3, back.Copies);
            Assert.True(back.Collate);
            Assert.Equal(2, back.FromPage);
            Assert.Equal(4, back.ToPage);
            Assert.Equal(PrintRange.SomePages, back.PrintRange);
            Assert.Equal(9, back.MaximumPage);
            Assert.True(back.DefaultPageSettings.Landscape);
        }

        [Fact]
        public void BatchSettingsSurviveAnXmlRoundTrip()
        {
            var settings = new BatchSettings { PromptForLocation = true, SaveDirectory = "/tmp/out", EnableLogging = true, LogDirectory = "/tmp/log", MaxLogSize = 5 };
            var serializer = new XmlSerializer(typeof(BatchSettings));
            var xml = new StringWriter();

            serializer.Serialize(xml, settings);

            // The deserialized object is a new instance, so this holds only through BatchSettings'
            // own value equality.
            Assert.Equal(settings, serializer.Deserialize(new StringReader(xml.ToString())));
        }
    }
}
