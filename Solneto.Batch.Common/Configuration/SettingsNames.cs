/*
 * Groups string keys used to look up settings. The first nested class holds keys of the host
 * workspace configuration, mostly slash-separated paths or upper-case names. Service holds short
 * lower-case keys for the user id, tokens and culture, and Update holds the keys for the update
 * information and installer URLs. All keys are const, so their values are compiled into the
 * calling assemblies, and changing one means rebuilding those callers.
 */
namespace Solneto.Batch.Common.Configuration
{
    /// <summary>
    ///     Provides resource keys for application settings and service parameteres.
    /// </summary>
    public static class SettingsNames
    {
        /// <summary>
        ///     Contains external eikon settings.
        /// </summary>
        public static class Eikon
        {
            /// <summary>
            /// Unlike the other keys in this class, this is a plain word rather than a path or an
            /// upper-case setting name.
            /// </summary>
            public const string ConfigurationProvider = "Configuration";

            /// <summary>
            ///    User details UUID.
            /// </summary>
            public const string UserDetailsUUID = "USERDETAILS/UUID";

            /// <summary>
            ///     RDE SSO cookie URL
            /// </summary>
            public const string RdeSSOCookieUrl = "RDE_SSO_COOKIE_URL";  

            /// <summary>
            ///     Url routing service url in workspace.
            /// </summary>
            public const string CommonWebServicesUrlRoutingService = "COMMON/WEBSERVICES/URL/ROUTINGSERVICE";

            /// <summary>
            ///     Ui language in workspace.
            /// </summary>
            public const string CommonRegionalSettingsUILanguage = "COMMON/REGIONAL_SETTINGS/UI_LANGUAGE";

            /// <summary>
            ///     Data path for LAC region.
            /// </summary>
            public const string RdeDataPathLAC = "RDE_DATA_PATH_LAC";

            /// <summary>
            /// A slash-separated path key, in the same form as the COMMON keys above.
            /// </summary>
            public const string BootstrapProgramPathParent = "BOOTSTRAP/PROGRAM_PATH_PARENT";

            /// <summary>
            /// AppFolder and AppConfigFolder repeat this string as a literal prefix instead of
            /// being built from it, so changing AppName means editing all three.
            /// </summary>
            public const string AppName = "SOLNETO.WORKSPACE.BATCHENGINE";
            public const string AppFolder = "SOLNETO.WORKSPACE.BATCHENGINE_APP_FOLDER";
            public const string AppConfigFolder = "SOLNETO.WORKSPACE.BATCHENGINE_APP_CONFIG_FOLDER";
        }

        /// <summary>
        ///     Represents service setting keys.
        /// </summary>
        public static class Service
        {
            /// <summary>
            ///     Service user id key.
            /// </summary>
            public const string UserId = "uuid";

            /// <summary>
            ///     Service token key.
            /// </summary>
            public const string Token = "token";

            /// <summary>
            ///     Service tokens key.
            /// </summary>
            public const string Tokens = "tokens";

            /// <summary>
            ///     Service culture key.
            /// </summary>
            public const string Culture = "culture";
        }

        /// <summary>
        ///     Contains set of settings required to check updates.
        /// </summary>
        public static class Update
        {
            /// <summary>
            ///     Update information file url key.
            /// </summary>
            public const string VersionInfoUrl = "VersionInfoUrl";

            /// <summary>
            ///     Installation file url key.
            /// </summary>
            public const string InstallerUrl = "InstallerUri";
        }                                        
}
}
