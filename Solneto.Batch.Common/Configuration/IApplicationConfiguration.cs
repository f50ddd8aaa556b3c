namespace Solneto.Batch.Common.Configuration
{
    /// <summary>
    ///     Provides application configuration.
    /// </summary>
    public interface IApplicationConfiguration
    {
        /// <summary>
        ///     Gets the path for the already installed application.
        /// </summary>
        string AppPath { get; }

        /// <summary>
        ///     Gets the configuration path for the already installed application.
        /// </summary>
        string ConfigurationPath { get; }

        /// <summary>
        ///     Gets the name of the certificate to be used on validaton.
        /// </summary>
        string CertificateName { get; }

        /// <summary>
        ///     Ensures if the currently installed application allows to log request and response content.
        /// </summary>
        bool LogRequestResponse { get; }

        /// <summary>
        ///     Gets the application setting value by name.
        /// </summary>
        /// <param name="key"> Setting name which is saved in application config.</param>
        /// <param name="defaultValue"> Default setting value will be return when it is not found the setting by name. </param>
        string GetAppSettingsValue(string key, string defaultValue);
    }
}
