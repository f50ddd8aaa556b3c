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

        private static string Get(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }
    }
}
