/*
 * Layers per-user values over the application configuration. SetSettings stores three user values
 * in a thread-safe dictionary, and GetSetting prefers a stored non-null value, otherwise the
 * appSettings entry with the same name.
 */
using System.Collections.Concurrent;
using Solneto.Batch.Common.Models;

namespace Solneto.Batch.Common.Configuration
{
    /// <summary>
    ///     Answers the user's settings, else the application configuration's values.
    /// </summary>
    public class SettingProvider : ISettingProvider
    {
        private readonly ConcurrentDictionary<string, string?> _settings = new ConcurrentDictionary<string, string?>();
        private readonly IApplicationConfiguration _configuration;

        public SettingProvider(IApplicationConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <inheritdoc />
        public string GetSetting(string settingName)
        {
            // A stored null counts as unset, so a user without a culture still gets the configured
            // one. When neither source has the name, the result is null.
            return _settings.TryGetValue(settingName, out var value) && value != null
                ? value
                : _configuration.GetAppSettingsValue(settingName, null!);
        }

        /// <inheritdoc />
        public void SetSettings(UserInfo settings)
        {
            // Each call overwrites all three entries, null included, and a null puts that name
            // back on the configuration value.
            _settings[SettingsNames.Service.UserId] = settings.UserId;
            _settings[SettingsNames.Service.Token] = settings.Token;
            _settings[SettingsNames.Service.Culture] = settings.Culture;
        }
    }
}
