/*
 * Builds the current UserIdentity from three settings read through the setting provider.
 */
using Solneto.Batch.Common.Configuration;
using Solneto.Batch.Common.Models;

namespace Solneto.Batch.DataServices.Services
{
    /// <summary>
    /// Gives the current user from the user id and token settings.
    /// </summary>
    public class UserService : IUserService
    {
        private readonly ISettingProvider _settingProvider;

        public UserService(ISettingProvider settingProvider)
        {
            _settingProvider = settingProvider;
        }

        public UserIdentity GetCurrentUser()
        {
            // A new identity is created on every call and nothing is cached, so a changed setting
            // shows on the next call.
            return new UserIdentity(
                _settingProvider.GetSetting(SettingsNames.Service.UserId),
                _settingProvider.GetSetting(SettingsNames.Service.Token),
                _settingProvider.GetSetting(SettingsNames.Service.Tokens));
        }
    }
}
