namespace Solneto.Batch.Common.Models
{
    using System;
    using System.Drawing.Printing;

    /// <summary>
    /// Simple Page Settings
    /// </summary>
    [Serializable]
    public sealed class SimplePageSettings
    {
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="SimplePageSettings"/> is color.
        /// </summary>
        public bool Color
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="SimplePageSettings"/> is landscape.
        /// </summary>
        public bool Landscape
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the margins.
        /// </summary>
        /// <value>
        /// The margins.
        /// </value>
        public Margins Margins
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the size of the paper.
        /// </summary>
        /// <value>
        /// The size of the paper.
        /// </value>
        public PaperSize PaperSize
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the paper source.
        /// </summary>
        /// <value>
        /// The paper source.
        /// </value>
        public PaperSource PaperSource
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the printer resolution.
        /// </summary>
        /// <value>
        /// The printer resolution.
        /// </value>
        public PrinterResolution PrinterResolution
        {
            get;
            set;
        }

        /// <summary>
        /// Performs an explicit conversion from <see cref="PageSettings"/> to <see cref="SimplePageSettings"/> instance.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <returns>The result of the conversion.</returns>
        public static SimplePageSettings FromPageSettings(PageSettings settings)
        {
            // The Margins, PaperSize, PaperSource and PrinterResolution instances are stored as
            // they are, not cloned, so this object shares them with the source.
            Guard.ThrowOnNull(settings, nameof(settings));
            return new SimplePageSettings
            {
                Color = settings.Color,
                Landscape = settings.Landscape,
                Margins = settings.Margins,
                PaperSize = settings.PaperSize,
                PaperSource = settings.PaperSource,
                PrinterResolution = settings.PrinterResolution
            };
        }

        /// <summary>
        /// Copies the <see cref="SimplePageSettings"/> properties to the specified instance of <see cref="PageSettings"/> type.
        /// </summary>
        /// <param name="pageSettings">The page settings.</param>
        /// <param name="settings">The settings.</param>
        public static void CopyToPageSettings(PageSettings pageSettings, SimplePageSettings settings)
        {
            Guard.ThrowOnNull(pageSettings, nameof(pageSettings));
            Guard.ThrowOnNull(settings, nameof(settings));

            pageSettings.Color = settings.Color;
            pageSettings.Landscape = settings.Landscape;
            // The same instances are assigned into the target, so later changes made through
            // either settings object are visible in both.
            pageSettings.Margins = settings.Margins;
            pageSettings.PaperSize = settings.PaperSize;
            pageSettings.PaperSource = settings.PaperSource;
            pageSettings.PrinterResolution = settings.PrinterResolution;
        }
    }
}
