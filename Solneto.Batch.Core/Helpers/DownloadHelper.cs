using System;
using System.IO;
using System.Net;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Core.Actions;
using Solneto.Batch.DataServices.Services;

namespace Solneto.Batch.Core.Helpers
{
    /// <summary>
    /// Downloads documents over HTTP(S) with the current user's security tokens.
    /// </summary>
    internal static class DownloadHelper
    {
        /// <summary>
        /// How many requests (pulls) are made for one document before its download fails.
        /// </summary>
        internal static int MaxPullRequestsPerDocument { get; set; } = 3;

        /// <summary>
        /// Fetches the document's Url into path. A failed pull is made again until
        /// <see cref="MaxPullRequestsPerDocument"/> pulls were made, then the last error is thrown;
        /// a cancelled awaiter stops the download without an error.
        /// </summary>
        internal static void DownloadFile(Document doc, string path, IDocumentActionAwaiter awaiter, IUserService userService, ILogger logger)
        {
            Guard.ThrowOnNull(doc, nameof(doc));
            ServicePointManager.SecurityProtocol = Constants.SecurityProtocols;
            var cookies = userService.GetCurrentUser()?.SecurityTokensAsString;

            for (var pull = 1; !awaiter.IsCanceled; pull++)
            {
                var request = (HttpWebRequest)WebRequest.Create(doc.Url);
                if (!string.IsNullOrEmpty(cookies))
                    request.Headers[HttpRequestHeader.Cookie] = cookies;

                EventHandler abort = (sender, e) => request.Abort();
                awaiter.Cancelled += abort;
                try
                {
                    using (var response = request.GetResponse())
                    using (var source = response.GetResponseStream())
                    using (var target = new FileStream(path, FileMode.Create, FileAccess.Write))
                    {
                        source.CopyTo(target);
                    }

                    return;
                }
                catch (Exception e) when (pull < MaxPullRequestsPerDocument && !awaiter.IsCanceled)
                {
                    logger?.Warning("[DownloadFile] Pull {0} of '{1}' failed. Details: {2}", pull, doc.Url, e);
                }
                catch (Exception) when (awaiter.IsCanceled)
                {
                    return;
                }
                finally
                {
                    awaiter.Cancelled -= abort;
                }
            }
        }
    }
}
