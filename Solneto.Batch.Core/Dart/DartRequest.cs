/*
 * Describes one HTTP request to be sent through DartService: method, URL, DART profile values,
 * extra headers, an optional body stream and a cookie container created for each instance. The
 * standard headers, such as Accept or User-Agent, are read back from the Headers dictionary by
 * name and are null when absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Solneto.Batch.Core.Dart
{
	public class DartRequest
	{
		public string ProfileApp { get; set; }
		public string ProfileName { get; set; }
		public string ProfileType { get; set; }
		public string HttpMethod { get; set; }
		public string Url { get; set; }
		public Dictionary<string, string> Headers { get; set; }
		public Stream RequestStream { get; set; }
		public TimeSpan Timeout { get; set; }
		public CookieContainer CookieContainer { get; }

		// Abstract away from .NET specific string headers
		public string Accept
		{
			get
			{
				// With the dictionary created in the constructor, lookup is case-sensitive, so a
				// header stored as "accept" is not found here.
				Headers.TryGetValue("Accept", out var value);
				return value;
			}
		}

		public string ContentType
		{
			get
			{
				Headers.TryGetValue("Content-Type", out var value);
				return value;
			}
		}

		public string Host
		{
			get
			{
				Headers.TryGetValue("Host", out var value);
				return value;
			}
		}

		public string Referer
		{
			get
			{
				Headers.TryGetValue("Referer", out var value);
				return value;
			}
		}

		public string UserAgent
		{
			get
			{
				Headers.TryGetValue("User-Agent", out var value);
				return value;
			}
		}

		public DartRequest()
		{
			Timeout = TimeSpan.Zero;
			Headers = new Dictionary<string, string>();
			CookieContainer = new CookieContainer();
		}
	}
}
