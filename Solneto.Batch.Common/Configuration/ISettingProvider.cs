using Solneto.Batch.Common.Models;

namespace Solneto.Batch.Common.Configuration
{
    /// <summary>
    ///     Answers setting values.
    /// </summary>
    public interface ISettingProvider
    {
        /// <summary>
        ///     Gets the setting by the specified name.
        /// </summary>
        string GetSetting(string settingName);

        /// <summary>
        ///     Sets the settings.
        /// </summary>
        void SetSettings(UserInfo settings);
    }
}
