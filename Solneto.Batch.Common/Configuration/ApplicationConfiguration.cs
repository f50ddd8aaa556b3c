/*
 * Reads the running program's appSettings section through ConfigurationManager and returns a given
 * default when a key is absent; the typed properties are built on GetAppSettingsValue.
 * LogRequestResponse is true only for a value that bool.TryParse reads as true, so "True" gives
 * true, while "yes" or a missing key gives false.
 */
using System;
using System.Configuration;

namespace Solneto.Batch.Common.Configuration
{
    /// <summary>
    ///     Reads the running program's own configuration file.
    /// </summary>
    public class ApplicationConfiguration : IApplicationConfiguration
    {
        /// <inheritdoc />
        public string AppPath => AppDomain.CurrentDomain.BaseDirectory;

        /// <inheritdoc />
        public string ConfigurationPath => AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;

        /// <inheritdoc />
        public string CertificateName => GetAppSettingsValue("CertificateName", Constants.Certificates.CertificateName);

        /// <inheritdoc />
        public bool LogRequestResponse =>
            bool.TryParse(GetAppSettingsValue("LogRequestResponse", bool.FalseString), out var log) && log;

        /// <inheritdoc />
        public string GetAppSettingsValue(string key, string defaultValue)
        {
            // A key that is present with an empty value returns the empty string, not the default.
            // Only a missing key yields defaultValue.
            return ConfigurationManager.AppSettings[key] ?? defaultValue;
        }
    }
}
