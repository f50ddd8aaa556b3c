/*
 * Checks how configuration values are resolved. SettingProvider should answer from the user info
 * given to SetSettings first, then from the application configuration's app settings, and
 * otherwise null. AppContext reads the same provider live, so a SetSettings call after the context
 * is built changes CanProcessJob and Culture.
 */
using System.Globalization;
using Solneto.Batch.Common.Configuration;
using Solneto.Batch.Common.Models;
using Xunit;

namespace Solneto.Batch.Tests.Common
{
    public class ConfigurationTests
    {
        /// <summary>
        /// Answers only the keys "uuid" and "VersionInfoUrl"; every other key gets the caller's
        /// default. The assertion on the user id therefore passes only if that setting's key is one
        /// of these two.
        /// </summary>
        private sealed class FakeConfiguration : IApplicationConfiguration
        {
            public string AppPath => string.Empty;
            public string ConfigurationPath => string.Empty;
            public string CertificateName => string.Empty;
            public bool LogRequestResponse => false;

            public string GetAppSettingsValue(string key, string defaultValue)
            {
                return key == "uuid" || key == "VersionInfoUrl" ? "from-config" : defaultValue;
            }
        }

        [Fact]
        public void SettingProviderPrefersTheUsersSettingsThenTheConfigurationThenNull()
        {
            var provider = new SettingProvider(new FakeConfiguration());

            Assert.Equal("from-config", provider.GetSetting(SettingsNames.Service.UserId));
            // Token is not among the keys the fake answers, so with no user settings the expected
            // answer is null.
            Assert.Null(provider.GetSetting(SettingsNames.Service.Token));

            provider.SetSettings(new UserInfo { UserId = "user", Token = "token" });

            Assert.Equal("user", provider.GetSetting(SettingsNames.Service.UserId));
            Assert.Equal("token", provider.GetSetting(SettingsNames.Service.Token));
            // The resolver goes through the same provider. The user info carries no version URL,
            // so that value must still come from configuration.
            Assert.Equal("from-config", new ServiceUrlResolver(provider).GetServiceUrl("VersionInfoUrl"));
        }

        [Fact]
        public void AppContextCanProcessJobOnceAUserIsKnownAndTakesTheUsersCulture()
        {
            var provider = new SettingProvider(new ApplicationConfiguration());
            var context = new Solneto.Batch.Common.Configuration.AppContext(provider);

            // Before any user is known, the context refuses jobs and uses the current UI culture.
            Assert.False(context.CanProcessJob);
            Assert.Equal(CultureInfo.CurrentUICulture, context.Culture);

            provider.SetSettings(new UserInfo { UserId = "user", Culture = "de-DE" });

            Assert.True(context.CanProcessJob);
            Assert.Equal("de-DE", context.Culture.Name);
        }
    }
}
