/*
 * Result of a DART call: status code, body text, the response URI, headers both as single joined
 * values and as value arrays, and cookies parsed from Set-Cookie.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace Solneto.Batch.Core.Dart
{
	public class DartResponse
	{
		public int StatusCode { get; set; }
		public Dictionary<string, string> Headers { get; set; }
		public Uri Domain { get; set; }
		public Dictionary<string, string[]> MultipleHeaders { get; set; }
		public CookieContainer CookieContainer { get; set; }
		public string Response { get; set; }

		public DartResponse()
		{
			// The dictionaries exist from construction so DartService can add to them directly.
			Headers = new Dictionary<string, string>();
			MultipleHeaders = new Dictionary<string, string[]>();
		}
	}
}
