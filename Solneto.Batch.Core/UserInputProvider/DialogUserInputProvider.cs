/*
 * Asks the user for a target folder or for printer settings through standard Windows Forms
 * dialogs. Each dialog is owned by the window currently in the foreground, so it opens modal over
 * whatever the user is looking at. Cancelling either dialog returns null.
 */
using System;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Solneto.Batch.Common.UserInputProviders;

namespace Solneto.Batch.Core.UserInputProvider
{
    /// <summary>
    ///     Native dialogue implementation of the user input provider.
    /// </summary>
    sealed internal class DialogUserInputProvider : IUserInputProvider
    {
        /// <summary>
        ///     A helper class for Win32 window.
        /// </summary>
        private sealed class Win32Window : IWin32Window
        {
            /// <summary>
            ///     Gets the window handle to the current process which calls the method.
            /// </summary>
            /// <remarks>
            ///     It is used in MessageBox, dialogs, etc., to pass parent form for modality.
            /// </remarks>
            internal static readonly Win32Window Instance = new Win32Window();

            /// <summary>
            /// Read on every access, so the owner is whichever window is in the foreground when a
            /// dialog opens, not when the instance was created.
            /// </summary>
            IntPtr IWin32Window.Handle => NativeMethods.GetForegroundWindow();

            /// <summary>
            ///     Includes native methods.
            /// </summary>
            private static class NativeMethods
            {
                [DllImport("user32.dll", SetLastError = true)]
                internal static extern IntPtr GetForegroundWindow();
            }
        }

        #region Implementation of IUserInputProvider

        string IUserInputProvider.PromptForLocation(string fileName)
        {
            using (var folderBrowser = new FolderBrowserDialog
            {
                ShowNewFolderButton = true
            })
            {
                // SelectedPath is returned only for OK. Any other result, such as Cancel, gives
                // null.
                return folderBrowser.ShowDialog(Win32Window.Instance) != DialogResult.OK ? null : folderBrowser.SelectedPath;
            }
        }

        PrinterSettings IUserInputProvider.PromptForPrint(string fileName)
        {
            // Only whole-document printing is offered, because page-range and current-page choices
            // are turned off. Printing to a file stays available.
            using (var printDialog = new PrintDialog
            {
                AllowPrintToFile = true,
                AllowSomePages = false,
                AllowCurrentPage = false,
                ShowHelp = false,
                ShowNetwork = false
            })
            {
                return printDialog.ShowDialog(Win32Window.Instance) != DialogResult.OK ? null : printDialog.PrinterSettings;
            }
        }

        #endregion
    }
}
