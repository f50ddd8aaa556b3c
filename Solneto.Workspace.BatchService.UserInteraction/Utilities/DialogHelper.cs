using System.Drawing.Printing;
using System.Windows.Forms;
using Solneto.Batch.Resources;

namespace Solneto.Workspace.BatchService.UserInteraction.Utilities
{
    /// <summary>
    ///     Shows the dialogs the service asks the user through.
    /// </summary>
    public static class DialogHelper
    {
        /// <summary>
        ///     Gets the folder chosen in a folder dialog; null when the dialog is cancelled.
        /// </summary>
        public static string PromptForLocation()
        {
            using (var dialog = new FolderBrowserDialog { Description = Strings.PromptForLocationDescription, ShowNewFolderButton = true })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
            }
        }

        /// <summary>
        ///     Gets the printer settings chosen in a print dialog; null when the dialog is cancelled.
        /// </summary>
        public static PrinterSettings PromptForPrint()
        {
            return StaThreadWrapper.Invoke(() =>
            {
                using (var dialog = new PrintDialog { AllowSomePages = true, UseEXDialog = true })
                {
                    return dialog.ShowDialog() == DialogResult.OK ? dialog.PrinterSettings : null;
                }
            });
        }

        /// <summary>
        ///     Tells the user that the new version is installed now.
        /// </summary>
        public static void NotifyAboutNewVersion()
        {
            MessageBox.Show(Strings.NewVersionInstalled, Strings.NewVersionDownloadingCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
