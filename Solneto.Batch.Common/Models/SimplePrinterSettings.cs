namespace Solneto.Batch.Common.Models
{
    using System;
    using System.Drawing.Printing;

    /// <summary>Represents a printer settings object.</summary>
    [Serializable]
    public sealed class SimplePrinterSettings
    {
        /// <summary>Gets or sets a value indicating whether this <see cref="SimplePrinterSettings"/> is collate.</summary>
        public bool Collate
        {
            get;
            set;
        }

        /// <summary>Gets or sets the copies.</summary>
        /// <value>The copies.</value>
        public short Copies
        {
            get;
            set;
        }

        /// <summary>Gets or sets the duplex.</summary>
        /// <value>The duplex.</value>
        public Duplex Duplex
        {
            get;
            set;
        }

        /// <summary>Gets or sets from page.</summary>
        /// <value>From page.</value>
        public int FromPage
        {
            get;
            set;
        }

        /// <summary>Gets or sets to page.</summary>
        /// <value>To page.</value>
        public int ToPage
        {
            get;
            set;
        }

        /// <summary>Gets or sets the maximum page.</summary>
        /// <value>The maximum page.</value>
        public int MaximumPage
        {
            get;
            set;
        }

        /// <summary>Gets or sets the minimum page.</summary>
        /// <value>The minimum page.</value>
        public int MinimumPage
        {
            get;
            set;
        }

        /// <summary>Gets or sets the name of the printer.</summary>
        /// <value>The name of the printer.</value>
        public string? PrinterName
        {
            get;
            set;
        }

        /// <summary>Gets or sets the name of the print file.</summary>
        /// <value>The name of the print file.</value>
        public string? PrintFileName
        {
            get;
            set;
        }

        /// <summary>Gets or sets the print range.</summary>
        /// <value>The print range.</value>
        public PrintRange PrintRange
        {
            get;
            set;
        }

        /// <summary>Gets or sets a value indicating whether [print to file].</summary>
        /// <value>The print to file.</value>
        public bool PrintToFile
        {
            get;
            set;
        }

        /// <summary>Gets or sets the page settings.</summary>
        public SimplePageSettings? PageSettings
        {
            get;
            set;
        }

        /// <summary>Performs an explicit conversion from <see cref="PrinterSettings"/> to <see cref="SimplePrinterSettings"/>.</summary>
        /// <param name="settings">The settings.</param>
        /// <returns>The result of the conversion.</returns>
        /// <exception cref="ArgumentNullException">The settings argument is null.</exception>
        public static SimplePrinterSettings FromPrinterSettings(PrinterSettings settings)
        {
            Guard.ThrowOnNull(settings, nameof(settings));
            // An empty name stands for "no print file"; ToPrinterSettings later skips the
            // assignment when the name is empty.
            var fileName = string.Empty;
            if (settings.PrintToFile)
            {
                try
                {
                    // Reading PrintFileName can throw; any failure is swallowed and the name stays
                    // empty.
                    fileName = settings.PrintFileName;
                }
                catch
                {
                    // ignored
                }
            }

            return new SimplePrinterSettings
            {
                Collate = settings.Collate,
                Copies = settings.Copies,
                Duplex = settings.Duplex,
                FromPage = settings.FromPage,
                ToPage = settings.ToPage,
                PrintRange = settings.PrintRange,
                MaximumPage = settings.MaximumPage,
                MinimumPage = settings.MinimumPage,
                PrinterName = settings.PrinterName,
                PrintToFile = settings.PrintToFile,
                PrintFileName = fileName,
                PageSettings = SimplePageSettings.FromPageSettings(settings.DefaultPageSettings)
            };
        }

        /// <summary>Performs an explicit conversion from <see cref="SimplePrinterSettings"/> to <see cref="PrinterSettings"/>.</summary>
        /// <param name="settings">The settings.</param>
        /// <returns>The result of the conversion.</returns>
        /// <exception cref="ArgumentNullException">The settings argument is null.</exception>
        public static PrinterSettings ToPrinterSettings(SimplePrinterSettings settings)
        {
            Guard.ThrowOnNull(settings, nameof(settings));

            // Properties are assigned in initializer order, so PrinterName is set after the
            // page-range values.
            var printerSettings = new PrinterSettings
            {
                Collate = settings.Collate,
                Copies = settings.Copies,
                Duplex = settings.Duplex,
                FromPage = settings.FromPage,
                ToPage = settings.ToPage,
                PrintRange = settings.PrintRange,
                MaximumPage = settings.MaximumPage,
                MinimumPage = settings.MinimumPage,
                PrinterName = settings.PrinterName,
                PrintToFile = settings.PrintToFile
            };

            //// Assigning an empty string to PrintFileName throws an exception:

            //// Exception thrown: 'System.ArgumentException' in System.Drawing.dll
            //// An unhandled exception of type 'System.ArgumentException' occurred in System.Drawing.dll
            //// The file path  is not valid.

            if (!string.IsNullOrEmpty(settings.PrintFileName))
            {
                // Only a non-empty name is assigned; an empty one is left at the PrinterSettings
                // default.
                printerSettings.PrintFileName = settings.PrintFileName;
            }

            // PageSettings is assumed non-null here; a null value makes CopyToPageSettings throw
            // ArgumentNullException.
            SimplePageSettings.CopyToPageSettings(printerSettings.DefaultPageSettings, settings.PageSettings!);

            return printerSettings;
        }
    }
}
