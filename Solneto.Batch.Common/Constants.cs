/*
 * Shared constants: the TLS versions to enable, a certificate subject name and an authentication
 * cookie name.
 */
using System;
using System.Net;
using System.Security.Authentication;

namespace Solneto.Batch.Common
{
    public static class Constants
    {
        /// <summary>
        /// The same two TLS versions appear in two enum types, one for SslStream-style APIs and one
        /// for ServicePointManager.SecurityProtocol, so keep both in step.
        /// </summary>
        public const SslProtocols EnabledSslProtocols = SslProtocols.Tls11 | SslProtocols.Tls12;
        public const SecurityProtocolType SecurityProtocols =
            SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

        public class Certificates
        {
            public const string CertificateName =
                "OID.2.5.4.45=5F48CF25-15BB-4D63-9B2D-299EF7D0488D, CN=localhost, O=Example Corp";
        }

        /// <summary>
        ///     Contains helper constans for authentication.
        /// </summary>
        public static class Auth
        {
            /// <summary>
            ///     The AAA session token name.
            /// </summary>
            public const String AaaSessionTokenCookieName = "iPlanetDirectoryPro";
        }
    }
}
