using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Common.UserInputProviders;
using Solneto.Batch.Resources;
using Solneto.Batch.Core.Helpers;

namespace Solneto.Batch.Core.Actions
{
  /// <summary>
  /// Downloads each document, collects them, and on Finish merges them into one file in a chosen
  /// folder.
  /// </summary>
  internal class DocumentSaveAndMergeAction : DocumentDownloadAction
  {
    #region Fields 
    /// <summary>
    /// True if need to insert blank pages between documents when merging
    /// </summary>
    private readonly bool _insertBlankPage;

    /// <summary>
    /// UserInputProvider
    /// </summary>
    private readonly IUserInputProvider _userInputProvider;

    /// <summary>
    /// User interaction service
    /// </summary>
    private readonly UserInteraction.IUserInteractionService _userInteractionService;

    /// <summary>
    /// Queue of documents to merge
    /// </summary>
    private readonly ConcurrentQueue<Document> _docsToMerge;
    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="DocumentSaveAndMergeAction"/> class.
    /// </summary>
    /// <param name="pdfHelper">Pdf Helper</param>
    /// <param name="logger">Logger</param>
    /// <param name="userService">Download service</param>
    /// <param name="userInputProvider">User input provider</param>
    /// <param name="userInteractionService">User interaction service</param>
    /// <param name="insertBlankPage">Insert blank page between documents when merging</param>
    internal DocumentSaveAndMergeAction(
      Common.PDF.IPdfHelper pdfHelper,
      Common.Log.ILogger logger,
      DataServices.Services.IUserService userService,
      IUserInputProvider userInputProvider,
      UserInteraction.IUserInteractionService userInteractionService,
      bool insertBlankPage)
      : base(pdfHelper, logger, userService)
    {
      Guard.ThrowOnNull(userInputProvider, nameof(userInputProvider));
      _insertBlankPage = insertBlankPage;
      _userInputProvider = userInputProvider;
      _userInteractionService = userInteractionService;
      _docsToMerge = new ConcurrentQueue<Document>();
    }

    /// <summary>
    /// Checks whether 'doc' can be processed for the following merge.
    /// </summary>
    /// <param name="doc">Document</param>
    protected override bool CanExecuteAction(Document doc)
    {
      // Replaces the base status list: any status except these three is accepted, so documents
      // already merged (Saved) are skipped.
      return doc != null
        && doc.Status != DocumentStatus.DownloadedDueToPrintCancel
        && doc.Status != DocumentStatus.Saved
        && doc.Status != DocumentStatus.Error;
    }

    /// <summary>
    /// Overrides the basic method by saving 'doc' to the special queue for the following merge.
    /// </summary>
    /// <param name="doc">Document</param>
    protected override void ExecuteAction(Document doc)
    {
      // Only documents whose download was not cancelled are queued for the merge.
      base.ExecuteAction(doc);
      if (!IsCancelled)
      {
        // A concurrent queue is used because documents may be handled on several threads.
        _docsToMerge.Enqueue(doc);
      }
    }

    /// <summary>
    /// Overrides the basic method by merging all downloaded documents
    /// </summary>
    protected override void FinishAction()
    {
      try
      {
        base.FinishAction();
        // With nothing queued, the user is never prompted.
        if (_docsToMerge.Count == 0)
        {
          return;
        }

        var pdfFiles = new List<string>(_docsToMerge.Count);
        foreach (var doc in _docsToMerge)
        {
          pdfFiles.Add(GetDocumentPath(doc));
        }

        try
        {
          //if user do not press button cancel
          if (!IsCancelled)
          {
            var directory = Settings.PromptForLocation || string.IsNullOrWhiteSpace(Settings.SaveDirectory) ?
              _userInputProvider.PromptForLocation(string.Empty) : Settings.SaveDirectory;
            var destFile = string.IsNullOrEmpty(directory) ? null : Path.Combine(directory,
              string.Format(Strings.ConcatenatedDocumentNameFormat, DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss")));
            if (!string.IsNullOrEmpty(destFile))
            {
              _userInteractionService.Merge(destFile, pdfFiles.ToArray(), _insertBlankPage);
              // Documents are marked Saved only once merged; if the merge throws, the catch below
              // marks them Errored, and a cancelled or declined merge leaves them to a later run.
              foreach (var doc in _docsToMerge)
              {
                doc.Status = DocumentStatus.Saved;
              }
              Logger.Info("Documents have been successfully merged to '{0}'.", destFile);
            }
          }
        }
        finally
        {
          // The temporary files are deleted even when the merge is cancelled, declined or fails.
          foreach (var item in pdfFiles)
          {
            FileHelper.SafeFileRemove(item, Logger);
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure marks every queued document as Errored.
        foreach (var doc in _docsToMerge)
        {
          doc.Status = DocumentStatus.Error;
        }

        Logger.Error(ex);
      }
    }
  }
}
