using System;
using System.Drawing.Printing;
using Solneto.Batch.Common.Models;

namespace Solneto.Batch.Core.UserInteraction
{
  /// <summary>
  /// Access result from user's interactions with UserInterface
  /// </summary>
  public interface IUserInteractionService : IDisposable
  {
    /// <summary>
    /// Raised when first user's interaction with UI is started.
    /// Part of hack to destroy tray icon event problem.
    /// </summary>
    event Action UserInteractionStarted;

    /// <summary>
    ///   <para>Stays folder opening dialog displayed until user selects an empty folder or presses cancel button.</para>
    ///   <para>User explicitly specifies folder name, by default it should be empty.</para>
    /// </summary>
    /// <returns>The name of selected folder. Empty, if user presses cancel button.</returns>
    string PromptForLocation();

    /// <summary>
    ///   <para>Stays printer configuration dialog displayed until user presses OK or cancel button.</para>
    /// </summary>
    /// <returns>PrintSetting - returns printer settings. Null, if user presses cancel button.</returns>
    PrinterSettings PromptForPrint();

    /// <summary>
    /// Prints
    /// </summary>
    /// <param name="filePath">File path</param>
    /// <param name="settings">Printer settings</param>
    void Print(string filePath, PrinterSettings settings);

    /// <summary>
    /// Updates
    /// </summary>
    /// <param name="installerPath">Path to msi file</param>
    void Update(string installerPath);

    /// <summary>
    /// Shows notification
    /// </summary>
    /// <param name="title">Title</param>
    /// <param name="text">Text</param>
    void ShowBalloonInfo(string title, string text);

    /// <summary>
    /// Returns bool value if web ui window opened.
    /// </summary>
    /// <returns>True if the web ui window is opened</returns>
    bool IsWebUiWindowOpened();

    /// <summary>
    /// Sets the UI culture from a culture name string.
    /// </summary>
    void SetCulture(string culture);

    /// <summary>
    /// Copies a file from one path to another; the save action uses it to place the downloaded file
    /// in the chosen folder.
    /// </summary>
    void CopyFile(string from, string to);

    /// <summary>
    /// Combines the listed files into destFile in array order, optionally inserting a blank page
    /// between each document.
    /// </summary>
    void Merge(string destFile, string[] filesToMerge, bool insertBlankPage);

    /// <summary>
    /// Returns folder information for the requested folder action.
    /// </summary>
    FolderAction GetFolders(FolderAction requestContent);
  }
}
