using System.IO;

using Solneto.Batch.Common;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.PDF;
using Solneto.Batch.Common.UserInputProviders;
using Solneto.Batch.Core.Helpers;
using Solneto.Batch.DataServices.Services;

namespace Solneto.Batch.Core.Actions
{
  /// <summary>
  /// Specific document action for saving
  /// </summary>
  internal class DocumentSaveAction : DocumentDownloadAction
  {
    #region Fields
    /// <summary>
    /// Prompted save location (only returned once)
    /// </summary>
    private string _promptedLocation;

    /// <summary>
    /// UserInputProvider
    /// </summary>
    private readonly IUserInputProvider _userInputProvider;

    /// <summary>
    /// User interaction service
    /// </summary>
    private readonly UserInteraction.IUserInteractionService _userInteractionService;
    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="DocumentSaveAction"/> class.
    /// </summary>
    /// <param name="pdfHelper">Pdf Helper</param>
    /// <param name="logger">Logger</param>
    /// <param name="userService">Download service</param>
    /// <param name="userInputProvider">User input provider</param>
    /// <param name="userInteractionService">User interaction service</param>
    internal DocumentSaveAction(
      IPdfHelper pdfHelper,
      ILogger logger,
      IUserService userService,
      IUserInputProvider userInputProvider,
      UserInteraction.IUserInteractionService userInteractionService)
      : base(pdfHelper, logger, userService)
    {
      Guard.ThrowOnNull(userInputProvider, nameof(userInputProvider));
      _userInputProvider = userInputProvider;
      // This service is not null-checked, unlike the input provider, yet ExecuteAction calls it
      // for every saved document.
      _userInteractionService = userInteractionService;
    }

    /// <summary>
    /// Gets whether the cancellation self-check of the awaiter should be overrided.
    /// </summary>
    public override bool PropagateCancellation
    {
      get { return true; }
    }

    /// <summary>
    /// Returns set of <see cref="DocumentStatus"/> values, which can be overriden by the object.
    /// No action will be done for documents with other statuses.
    /// </summary>
    /// <returns>Collection of statuses to override</returns>
    protected override System.Collections.Generic.ICollection<DocumentStatus> GetCanExecuteStatuses()
    {
      // Saving is in the list, so a document left in Saving after an exception can be run again.
      return new[] { DocumentStatus.Queued, DocumentStatus.PartiallyDownloaded, DocumentStatus.Downloaded, DocumentStatus.Saving, DocumentStatus.SavedDueToPrintCancel };
    }

    /// <summary>
    /// Saves a document. Before saving it can ask the user to
    /// choose the file location, which depends
    /// on <see cref="DocumentDownloadAction.Settings"/>.
    /// </summary>
    /// <param name="doc">Document</param>
    protected override void ExecuteAction(Document doc)
    {
      base.ExecuteAction(doc);

      if (IsCancelled)
      {
        return;
      }

      // Starts as Saved and changes only when no save location is chosen.
      var status = DocumentStatus.Saved;
      var path = GetDocumentPath(doc);

      try
      {
        // An empty or null location means the user cancelled the folder prompt.
        var fileLocation = GetSaveLocation(doc);
        if (!string.IsNullOrEmpty(fileLocation))
        {
          doc.Status = DocumentStatus.Saving;
          _userInteractionService.CopyFile(path, fileLocation);
          Logger.Info("The '{0}' has been successfully saved to '{1}'.", doc.Url, fileLocation);
        }
        else
        {
          // A cancelled save gets the same status as a cancelled print.
          status = DocumentStatus.DownloadedDueToPrintCancel;
          Logger.Info("The '{0}' has been canceled.", doc.Url);
        }
      }
      finally
      {
        // The temporary download is always removed; the saved copy lives at fileLocation.
        FileHelper.SafeFileRemove(path, Logger);
      }

      UpdateDocDate(doc);
      doc.Status = status;
    }

    /// <summary>
    /// Gets file location according to <see cref="DocumentDownloadAction.Settings"/> declarations
    /// </summary>
    /// <param name="doc">Document</param>
    /// <returns>File location</returns>
    private string GetSaveLocation(Document doc)
    {
      // The user is asked when PromptForLocation is set or when SaveDirectory is blank; otherwise
      // the configured folder is used and the dialog never appears.
      var directory = Settings.PromptForLocation || string.IsNullOrWhiteSpace(Settings.SaveDirectory) ?
        PromptForLocation(doc.Name) : Settings.SaveDirectory;

      if (string.IsNullOrEmpty(directory))
      {
        return null;
      }

      // Invalid characters are stripped first, then the name is shortened to fit within the chosen
      // directory's path length.
      var fileName = PathHelper.RemoveInvalidFileNameChars(doc.Name);
      fileName = PathHelper.TruncateTooLongFileName(directory, fileName);
      return Path.Combine(directory, fileName);
    }

    /// <summary>
    /// Returns the prompted save location (only first time)
    /// </summary>
    /// <param name="documentName">Document name</param>
    /// <returns>Save location</returns>
    private string PromptForLocation(string documentName)
    {
      // An empty answer is not kept, so after a cancel the next document prompts again; the first
      // non-empty folder is reused for the rest of the batch.
      if (string.IsNullOrEmpty(_promptedLocation))
      {
        _promptedLocation = _userInputProvider.PromptForLocation(documentName);
      }

      return _promptedLocation;
    }
  }
}
