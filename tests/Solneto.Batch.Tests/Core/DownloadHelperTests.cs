/*
 * Tests DocumentDownloadAction and DownloadHelper against a local DocumentServer, created per test
 * and disposed through IDisposable. A good URL should be written into the save directory, with
 * size and page count recorded and the user's tokens sent as a cookie. A failing URL should be
 * pulled a set number of times before the WebException reaches the caller.
 */
using System;
using System.IO;
using System.Net;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Core.Actions;
using Solneto.Batch.Core.Helpers;
using Xunit;

namespace Solneto.Batch.Tests.Core
{
    public class DownloadHelperTests : IDisposable
    {
        private readonly DocumentServer _server = new DocumentServer();

        public void Dispose() => _server.Dispose();

        private static IDocumentAction DownloadAction(FakePdfHelper pdfHelper)
        {
            IDocumentAction action = new DocumentDownloadAction(pdfHelper, new NLogLogger(), new FakeUserService());
            // Setup must run before Execute; it gives the action the save directory.
            action.Setup(new BatchSettings { SaveDirectory = Path.GetTempPath() });
            return action;
        }

        [Fact]
        public void Download_WritesFile_RecordsSizeAndPages_SendsUserTokensAsCookie()
        {
            var pdfHelper = new FakePdfHelper();
            var doc = new Document { Id = "1", Name = Guid.NewGuid() + ".pdf", Url = _server.Url + "doc.pdf" };

            DownloadAction(pdfHelper).Execute(doc);

            Assert.Equal(DocumentStatus.Downloaded, doc.Status);
            Assert.Equal(DocumentServer.Content, File.ReadAllBytes(pdfHelper.CountedFile));
            // The file the pdf helper counted is the downloaded one, saved under the document's
            // name.
            Assert.EndsWith(doc.Name, pdfHelper.CountedFile);
            Assert.Equal(DocumentServer.Content.Length, doc.FileSize);
            Assert.Equal(4, doc.Pages);
            // The cookie carries the fake user service's tokens in the same "key=value;" form as
            // SecurityTokensAsString.
            Assert.Equal("iPlanetDirectoryPro=token1;other=token2;", _server.Cookie);
            File.Delete(pdfHelper.CountedFile);
        }

        [Fact]
        public void Download_FailingServer_IsPulledMaxPullRequestsTimesThenThrows()
        {
            // MaxPullRequestsPerDocument is static, so this limit stays in force for later tests
            // in the same process.
            DownloadHelper.MaxPullRequestsPerDocument = 3;
            var doc = new Document { Id = "2", Name = "fail.pdf", Url = _server.Url + "missing.pdf" };

            var error = Assert.Throws<WebException>(() => DownloadAction(new FakePdfHelper()).Execute(doc));

            Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)error.Response).StatusCode);
            // Three failed pulls seen by the server match the limit of 3, so each attempt is
            // exactly one request.
            Assert.Equal(3, _server.FailedPulls);
        }
    }
}
