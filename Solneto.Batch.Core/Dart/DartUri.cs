/*
 * Parses a DART endpoint URI and derives its host, its scheme-and-authority prefix including any
 * port, and a referer path built from that prefix and the app name.
 */
using System;

namespace Solneto.Batch.Core.Dart
{
	public class DartUri
	{
		private readonly Uri _uri;
		private readonly string _appName;

		public DartUri(string uri, string appName)
		{
			_uri = new Uri(uri);
			_appName = appName;
		}

		public string Host => _uri.Host;
		public string SchemeAndHost => _uri.GetLeftPart(UriPartial.Authority);
		public string Referer => SchemeAndHost + "/Apps/DART/" + _appName + "/0.0.0/";
	}
}
