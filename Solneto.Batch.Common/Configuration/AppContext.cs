/*
 * Derives the job context from the setting provider on every read, so values stored later through
 * the provider take effect at once; nothing is cached here.
 */
using System.Globalization;

namespace Solneto.Batch.Common.Configuration
{
    /// <summary>
    ///     Provides the application context from the user's settings.
    /// </summary>
    public class AppContext : IAppContext
    {
        private readonly ISettingProvider _settingProvider;

        public AppContext(ISettingProvider settingProvider)
        {
            _settingProvider = settingProvider;
        }

        /// <inheritdoc />
        public bool CanProcessJob => !string.IsNullOrEmpty(_settingProvider.GetSetting(SettingsNames.Service.UserId));

        /// <inheritdoc />
        public CultureInfo Culture
        {
            get
            {
                var culture = _settingProvider.GetSetting(SettingsNames.Service.Culture);
                // An empty or missing culture name falls back to the thread's UI culture. An
                // unknown name makes GetCultureInfo throw CultureNotFoundException.
                return string.IsNullOrEmpty(culture) ? CultureInfo.CurrentUICulture : CultureInfo.GetCultureInfo(culture);
            }
        }
    }
}
