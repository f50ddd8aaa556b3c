namespace Solneto.Batch.Resources
{
    using System.Globalization;
    using System.Resources;

    /// <summary>Reads the localized texts of Strings.resx.</summary>
    public static class Strings
    {
        private static readonly ResourceManager ResourceManager =
            new ResourceManager("Solneto.Batch.Resources.Strings", typeof(Strings).Assembly);

        /// <summary>Gets or sets the culture the texts are read in; null is the current UI culture.</summary>
        public static CultureInfo? Culture { get; set; }

        /// <summary>Gets the file name format of merged documents; {0} is the time stamp.</summary>
        public static string ConcatenatedDocumentNameFormat => Get(nameof(ConcatenatedDocumentNameFormat));

        /// <summary>Gets the caption of the new version balloon.</summary>
        public static string NewVersionDownloadingCaption => Get(nameof(NewVersionDownloadingCaption));

        /// <summary>Gets the text of the new version balloon; {0} is the version.</summary>
        public static string NewVersionDownloading => Get(nameof(NewVersionDownloading));

        /// <summary>Gets the text of the tray icon.</summary>
        public static string NotifyIconText => Get(nameof(NotifyIconText));

        /// <summary>Gets the text of the tray menu's exit item.</summary>
        public static string ExitMenuItem => Get(nameof(ExitMenuItem));

        /// <summary>Gets the description of the folder dialog.</summary>
        public static string PromptForLocationDescription => Get(nameof(PromptForLocationDescription));

        /// <summary>Gets the text of the message telling that the new version is installed now.</summary>
        public static string NewVersionInstalled => Get(nameof(NewVersionInstalled));

        private static string Get(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }
    }
}
