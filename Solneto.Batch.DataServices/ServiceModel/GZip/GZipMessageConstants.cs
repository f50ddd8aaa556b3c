/*
 * Holds constants for a gzip message encoding: the content types for each SOAP version, a binary
 * content type, and the name, namespace and prefix for the policy assertion.
 */
using System.Collections.Specialized;

namespace Solneto.Batch.DataServices.ServiceModel.GZip
{
    internal static class GZipMessageConstants
    {
        internal static class Encoding
        {
            internal const string Soap12 = "Soap12";

            internal const string Soap11 = "Soap11";

            internal const string BinaryContentType = "application/soap+msbin1";

            /// <summary>
            /// Maps the Soap11 and Soap12 names to their text content types; StringDictionary keys
            /// are case-insensitive.
            /// </summary>
            internal static readonly StringDictionary SoapContentTypes = new StringDictionary()
            {
                { Soap11, "text/xml; charset=utf-8" },
                { Soap12, "application/soap+xml; charset=utf-8" }
            };
        }

        internal static class Policy
        {
            /// <summary>
            /// These three values identify the gzip encoding assertion in policy XML.
            /// </summary>
            internal const string GZipEncodingName = "GZipEncoding";

            internal const string GZipEncodingNamespace = "http://schemas.microsoft.com/ws/06/2004/mspolicy/netgzip1";

            internal const string GZipEncodingPrefix = "gzip";
        }
    }
}
