/*
 * Sends a request to a DART endpoint and follows its create-then-poll exchange until the server
 * reports completion. The exchange is exposed as an IAsyncResult begin/end pair, plus a blocking
 * GetResponse. BeginGetResponse builds an HttpWebRequest carrying the Create action and profile
 * headers, writes the body if there is one, and hands the response to a shared callback. A first
 * response without a completion status supplies a guid, a machine name and a polling profile, and
 * starts a one-shot timer. Each timer tick sends a GET Poll request that returns to the same
 * callback; Pending rearms the timer, while Complete or any other status ends the operation. All
 * per-operation data lives in a DartAsyncState, and CompleteRequest is the one exit that stores
 * the outcome, signals the wait handle and calls the caller's callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Solneto.Batch.Common.Extensions;

namespace Solneto.Batch.Core.Dart
{
	public class DartService
	{
		/// <summary>
		/// CreateWebRequest skips these names when copying the caller's headers; the match is
		/// case-sensitive.
		/// </summary>
		private static readonly List<string> RestrictedRequestHeaders = new List<string>
		{
			"Accept",
			"Connection",
			"Content-Length",
			"Content-Type",
			"Date",
			"Expect",
			"Host",
			"If-Modified-Since",
			"Proxy-Connection",
			"Range",
			"Referer",
			"Transfer-Encoding",
			"User-Agent"
		};

		/// <summary>
		/// Blocks the calling thread through the whole exchange, including all polling, and throws
		/// DartException if the operation ends with an error.
		/// </summary>
		public DartResponse GetResponse(DartRequest request)
		{
			// Operation is complete when EndGetResponse returns
			return EndGetResponse(BeginGetResponse(request, null, null));
		}

		// Approximate the .NET WebRequest model by returning a DartAsyncResult object
		// We track all information about the request using the DartAsyncState object
		// The request and response are wrapped in implementations of IDartRequest and IDartResponse
		public IAsyncResult BeginGetResponse(DartRequest request, AsyncCallback callback, object asyncState)
		{
			// Only this first Create call uses the request's own method; every later poll is a
			// GET.
			var webRequest = CreateWebRequest(request, request.HttpMethod);

			var dartAsyncState = new DartAsyncState
			{
				ManualResetEvent = new ManualResetEventSlim(),
				OperationCallback = callback,
				Request = request,
				WebRequest = webRequest,
			};

			// Content-Type is one of the restricted names, so it is set through the property here
			// rather than copied with the other headers.
			webRequest.ContentType = request.ContentType;
			webRequest.Headers.Add(DartHeaders.Action, DartActions.Create);
			// The JSGuid is generated once per operation, in the DartAsyncState constructor, and
			// is sent again with every poll.
			webRequest.Headers.Add(DartHeaders.JSGuid, dartAsyncState.JSGuid);
			webRequest.Headers.Add(DartHeaders.ProfileApp, request.ProfileApp);
			webRequest.Headers.Add(DartHeaders.ProfileName, request.ProfileName);
			webRequest.Headers.Add(DartHeaders.ProfileType, request.ProfileType);

			var dartAsyncResult = new DartAsyncResult
			{
				AsyncState = asyncState,
				AsyncWaitHandle = dartAsyncState.ManualResetEvent.WaitHandle,
				CompletedSynchronously = false,
				InternalState = dartAsyncState,
				IsCompleted = false
			};
			// This back-reference lets CompleteRequest mark the result as completed.
			dartAsyncState.DartAsyncResult = dartAsyncResult;

			// With a readable body, the request stream is fetched and written first, and the
			// response is requested only afterwards, from GetRequestStreamCallback.
			if (request.RequestStream != null && request.RequestStream.CanRead)
			{
				webRequest.BeginGetRequestStream(GetRequestStreamCallback, dartAsyncState);
			}
			else
			{
				webRequest.BeginGetResponse(GetResponseCallback, dartAsyncState);
			}

			return dartAsyncResult;
		}

		// May throw a DartException containing the HTTP response (if available) and underlying exception
		public DartResponse EndGetResponse(IAsyncResult ar)
		{
			// The wait is on the event set by CompleteRequest; once it returns, the state holds
			// the final response or exception.
			ar.AsyncWaitHandle.WaitOne();

			var state = (DartAsyncState) ((DartAsyncResult) ar).InternalState;
			if (state.Exception != null)
			{
				// The response inside the exception is null when no HTTP response was received at
				// all.
				throw new DartException(state.Response, state.Exception);
			}

			return state.Response;
		}

		private void GetRequestStreamCallback(IAsyncResult ar)
		{
			var state = (DartAsyncState) ar.AsyncState;

			try
			{
				using (var webRequestStream = state.WebRequest.EndGetRequestStream(ar))
				{
					// Write uploaded stream to request stream
					WriteRequestBody(state.Request.RequestStream, webRequestStream);
				}

				// Required to set ContentLength property of HttpWebRequest
				state.WebRequest.BeginGetResponse(GetResponseCallback, state);
			}
			catch (Exception e)
			{
				CompleteRequest(state, null, e);
			}
		}

		private void GetResponseCallback(IAsyncResult ar)
		{
			var state = (DartAsyncState) ar.AsyncState;

			try
			{
				using (var webResponse = state.WebRequest.EndGetResponse(ar) as HttpWebResponse)
				{
					// Any exception thrown while processing, including header or JSON errors,
					// reaches the catch below and completes the operation with that exception.
					ProcessResponse(state, webResponse);
				}
			}
			catch (Exception e)
			{
				// An HTTP error status comes as a WebException carrying the response: it is read into
				// the result and released.
				using (var errorResponse = (e as WebException)?.Response as HttpWebResponse)
				{
					// For exceptions that are not a WebException with a response, this passes null
					// and the DartResponse stays null.
					CompleteRequest(state, errorResponse, e);
				}
			}
		}

		private void ProcessResponse(DartAsyncState state, HttpWebResponse webResponse)
		{
			var serviceStatus = webResponse.Headers.Get(DartHeaders.ServiceStatus);
			var completionStatus = webResponse.Headers.Get(DartHeaders.CompletionStatus);

			if (completionStatus == null)
			{
				// CompletionStatus header is only returned by DART when the Action is Poll
				// Check for failure first
				if (string.Compare(serviceStatus, DartServiceStatus.Failed, StringComparison.InvariantCultureIgnoreCase) == 0)
				{
					// A missing service-status header compares unequal to "Failed", so it is
					// treated as a go-ahead; on failure the response is still captured for the
					// exception.
					CompleteRequest(state, webResponse, new Exception("DART Service unavailable"));
					return;
				}

				// Headers indicating that processing has remotely begun
				string responseBody;
				using (var newStream = webResponse.GetResponseStream())
				{
					responseBody = new StreamReader(newStream, Encoding.UTF8).ReadToEnd();
				}

				var dartInfo = JsonConvert.DeserializeObject<DartInfo>(responseBody);

				state.Guid = webResponse.Headers.Get(DartHeaders.Guid);
				state.MachineName = webResponse.Headers.Get(DartHeaders.MachineName);
				state.PollingIntervals = ExpandPollingProfile(dartInfo.PollingProfile);

				// Schedule timer to Poll
				state.PollingTimer = new Timer(Poll, state, TimeSpan.FromSeconds(state.PollingIntervals[state.CurrentPollingInterval++]), TimeSpan.FromMilliseconds(-1));
			}
			else if (string.Compare(completionStatus, DartCompletionStatus.Pending, StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				// Reschedule timer to Poll using the next polling profile if available, otherwise the last profile
				var pollingInterval = state.CurrentPollingInterval < state.PollingIntervals.Count
					? state.PollingIntervals[state.CurrentPollingInterval++]
					: state.PollingIntervals[state.PollingIntervals.Count - 1];

				state.PollingTimer.Change(TimeSpan.FromSeconds(pollingInterval), TimeSpan.FromMilliseconds(-1));
			}
			else if (string.Compare(completionStatus, DartCompletionStatus.Complete, StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				// DART issues Complete for all terminal conditions
				CompleteRequest(state, webResponse, null);
			}
			else
			{
				// Any completion status other than Pending or Complete, compared
				// case-insensitively, ends the operation with an exception naming it.
				CompleteRequest(state, webResponse, new Exception("DART Completion Status: " + completionStatus));
			}
		}

		// Reinvoked by timer to check server for response completion
		private void Poll(object stateObject)
		{
			var dartAsyncState = (DartAsyncState) stateObject;

			try
			{
				// Polls reuse the original URL, cookie container and caller headers; only the
				// method and the DART headers differ.
				var webRequest = CreateWebRequest(dartAsyncState.Request, "GET");

				webRequest.Headers.Add(DartHeaders.Action, DartActions.Poll);
				webRequest.Headers.Add(DartHeaders.Guid, dartAsyncState.Guid);
				webRequest.Headers.Add(DartHeaders.JSGuid, dartAsyncState.JSGuid);
				webRequest.Headers.Add(DartHeaders.MachineName, dartAsyncState.MachineName);
				// The state points at the newest request, so GetResponseCallback calls
				// EndGetResponse on the request that produced its IAsyncResult.
				dartAsyncState.WebRequest = webRequest;

				// Trigger BeginResponse/EndResponse instead of BeginGetResponseStream/EndGetResponseStream to enable exception handling
				webRequest.BeginGetResponse(GetResponseCallback, dartAsyncState);
			}
			catch (Exception e)
			{
				CompleteRequest(dartAsyncState, null, e);
			}
		}

		private HttpWebRequest CreateWebRequest(DartRequest request, string method)
		{
			var webRequest = (HttpWebRequest) WebRequest.Create(request.Url);

			// Sharing the request's container keeps cookies from the create response available for
			// the later polls.
			webRequest.CookieContainer = request.CookieContainer;
			webRequest.Method = method;
			webRequest.KeepAlive = true;
			webRequest.UserAgent = request.UserAgent;

			foreach (var pair in request.Headers)
			{
				// Check for headers the framework wants to reserve for itself
				if (RestrictedRequestHeaders.Contains(pair.Key))
				{
					continue;
				}

				try
				{
					// A header the collection rejects is silently dropped rather than failing the
					// request.
					webRequest.Headers.Add(pair.Key, pair.Value);
				}
				catch
				{
				}
			}

			return webRequest;
		}

		private void CompleteRequest(DartAsyncState state, HttpWebResponse webResponse, Exception e = null)
		{
			// Disposing the timer stops further polls; it is null when the operation ends before
			// the first response.
			state.PollingTimer?.Dispose();
			state.Exception = e;
			state.Response = CreateResponse(webResponse);
			state.DartAsyncResult.IsCompleted = true;
			// The event is set before the callback runs, so the callback can call EndGetResponse
			// without blocking.
			state.ManualResetEvent.Set();
			state.OperationCallback?.Invoke(state.DartAsyncResult);
		}

		private void WriteRequestBody(Stream requestStream, Stream webRequestStream)
		{
			// For a seekable stream the whole body is sent from the start, and the caller's
			// position is restored afterwards.
			long requestPosition = 0;

			if (requestStream.CanSeek)
			{
				requestPosition = requestStream.Position;
				requestStream.Position = 0;
			}

			int count;
	
			var buffer = new byte[4096];
			do
			{
				// The loop ends once Read returns 0; the last Write of zero bytes adds nothing.
				count = requestStream.Read(buffer, 0, buffer.Length);
				webRequestStream.Write(buffer, 0, count);
			} while (count > 0);

			if (requestStream.CanSeek)
			{
				requestStream.Position = requestPosition;
			}
		}

		private DartResponse CreateResponse(HttpWebResponse webResponse)
		{
			DartResponse resp = null;

			if (webResponse != null)
			{
				resp = new DartResponse
				{
					StatusCode = (int) webResponse.StatusCode,
					Response = new StreamReader(webResponse.GetResponseStream()).ReadToEnd(),
					Domain = webResponse.ResponseUri
				};

				// May have no headers (specifically the X-HV-ErrorInfo/Details)
				foreach (var header in webResponse.Headers.AllKeys)
				{
					// The indexer gives one comma-joined value for each header name.
					resp.Headers.Add(header, webResponse.Headers[header]);
				}

				// Convert Headers to MultipleHeaders for consistency
				foreach (var header in webResponse.Headers.AllKeys)
				{
					// HttpWebResponse has this fun thing where it concatenates all the Set-Cookie headers
					//     See https://github.com/dotnet/corefx/issues/21072
					if (header.Equals("Set-Cookie", StringComparison.InvariantCultureIgnoreCase))
					{
						// Make Core's behaviour consistent with Desktop
						resp.CookieContainer = new CookieContainer();
						// Set-Cookie goes only into the cookie container, where SetCookies parses
						// the joined string, and never into MultipleHeaders.
						resp.CookieContainer.SetCookies(webResponse.ResponseUri, webResponse.Headers[header]);
					}
					else
					{
						resp.MultipleHeaders.Add(header, webResponse.Headers.GetValues(header));
					}
				}
			}

			return resp;
		}

		private List<int> ExpandPollingProfile(List<PollInterval> pollingProfile)
		{
			var pollingIntervals = new List<int>();

			foreach (var profile in pollingProfile)
			{
				// Each entry adds one copy of its Interval for every step needed to cover its
				// Duration. For example, duration 10 with interval 3 steps through 0, 3, 6 and 9,
				// adding four 3s, while a duration of 0 or less adds nothing.
				for (var i = 0; i < profile.Duration; i = i + profile.Interval)
				{
					pollingIntervals.Add(profile.Interval);
				}
			}

			return pollingIntervals;
		}

		#region Private Classes

		private static class DartActions
		{
			public const string Create = "Create";
			public const string Poll = "Poll";
		}

		private static class DartCompletionStatus
		{
			public const string Canceled = "Canceled";
			public const string Complete = "Complete";
			public const string Failed = "Failed";
			public const string Pending = "Pending";
			public const string TimedOut = "TimedOut";
			public const string TooLarge = "TooLarge";
		}

		private static class DartHeaders
		{
			// Request and Response Headers
			public const string Action = "DART-Action";
			public const string CompletionStatus = "DART-CompletionStatus";
			public const string Guid = "DART-Guid";
			public const string JSGuid = "DART-JSGuid";
			public const string MachineName = "DART-MachineName";
			public const string ProfileApp = "DART-ProfileApp";
			public const string ProfileName = "DART-ProfileName";
			public const string ProfileType = "DART-ProfileType";

			// More Response Headers
			public const string ServiceStatus = "DART-ServiceStatus";
		}

		private static class DartServiceStatus
		{
			public const string Success = "Success";
			public const string Failed = "Failed";
		}

		/// <summary>
		/// IsCompleted is read and written under a lock. The wait handle is the WaitHandle of the
		/// operation's slim event.
		/// </summary>
		private class DartAsyncResult : IAsyncResult
		{
			private volatile bool _isCompleted;

			public object AsyncState { get; set; }
			public WaitHandle AsyncWaitHandle { get; set; }
			public bool CompletedSynchronously { get; set; }
			internal object InternalState { get; set; }

			public bool IsCompleted
			{
				get
				{
					lock (this)
					{
						return _isCompleted;
					}
				}
				set
				{
					lock (this)
					{
						_isCompleted = value;
					}
				}
			}
		}

		// Maintains all the state required during an operation
		private class DartAsyncState
		{
			public DartRequest Request { get; set; }
			public DartResponse Response { get; set; }

			public HttpWebRequest WebRequest { get; set; }
			public AsyncCallback OperationCallback { get; set; }
			public ManualResetEventSlim ManualResetEvent { get; set; }
			public DartAsyncResult DartAsyncResult { get; set; }

			public List<int> PollingIntervals { get; set; }
			public int CurrentPollingInterval { get; set; }
			public Timer PollingTimer { get; set; }

			public string JSGuid { get; }
			public string Guid { get; set; }
			public string MachineName { get; set; }
			public Exception Exception { get; set; }

			public DartAsyncState()
			{
				JSGuid = System.Guid.NewGuid().ToString();
			}
		}

		/// <summary>
		/// Maps a response body shaped like {"pollInterval":[{"duration":..,"pollInterval":..}]};
		/// the interval values are used as seconds.
		/// </summary>
		private class DartInfo
		{
			[JsonProperty("pollInterval")]
			public List<PollInterval> PollingProfile { get; set; }
		}

		private class PollInterval
		{
			[JsonProperty("duration")]
			public int Duration { get; set; }

			[JsonProperty("pollInterval")]
			public int Interval { get; set; }
		}

		#endregion
	}
}
