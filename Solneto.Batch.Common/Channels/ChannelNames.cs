/*
 * Holds the channel names passed to IChannelFactory to open posting or listening channels, so both
 * ends of a conversation must use the same constant. Command channels share the /batch/commands
 * prefix and notification channels share the /batch/notification prefix.
 */
namespace Solneto.Batch.Common.Channels
{
    public static class ChannelNames
    {
        /// <summary>
        /// Each value is a complete channel name, so changing one breaks communication with any
        /// process that still uses the old string.
        /// </summary>
        public const string BatchCheckUiChannel = "/batch/commands/check_ui";
        public const string BatchOpenUiChannel = "/batch/commands/open";
        public const string BatchCommandsChannel = "/batch/commands/queue";
        public const string BatchPingChannel = "/batch/commands/ping";
        public const string BatchStateChangedChannel = "/batch/commands/job";
        public const string BatchStateDownloadChannel = "/batch/commands/download";
        public const string BatchJobDocumentsAddChannel = "/batch/commands/documents/add";
        public const string BatchSettingsChangedChannel = "/batch/commands/settings";
        public const string BatchManagerNotificationChannel = "/batch/notification/manager";
        public const string BatchToolbarOpenAppNotificationChannel = "/batch/notification/toolbar/manager";
        public const string BatchFolderTreeChannel = "/batch/commands/folders";
        public const string BatchSetupChannel = "/batch/commands/setup";
        
        public const string UserInteractionChannel = "/batch/commands/user/interaction";
        public const string CheckUserInteractionChannel = "/batch/commands/check/user/interaction";

        public const string UpdateNotificationChannel = "/batch/notification/update";
    }
}
