using System.Drawing.Printing;

using Solneto.Batch.Common;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Common.UserInputProviders;
using Solneto.Batch.Core.Helpers;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.PDF;
using Solneto.Batch.DataServices.Services;

namespace Solneto.Batch.Core.Actions
{
  /// <summary>
  /// Specific document action for printing
  /// </summary>
  internal class DocumentPrintAction : DocumentDownloadAction
  {
    /// <summary>
    /// Printer settings
    /// </summary>
    private PrinterSettings _printerSettings;

    /// <summary>
    /// UserInputProvider
    /// </summary>
    private readonly IUserInputProvider _userInputProvider;

    /// <summary>
    /// Print helper
    /// </summary>
    private readonly IPrintHelper _printHelper;

    /// <summary>
    /// Initializes a new instance of the <see cref="DocumentPrintAction"/> class.
    /// </summary>
    /// <param name="pdfHelper">Pdf Helper</param>
    /// <param name="logger">Logger</param>
    /// <param name="userService">Download service</param>
    /// <param name="userInputProvider">User input provider</param>
    /// <param name="printHelper">Print helper</param>
    internal DocumentPrintAction(
      IPdfHelper pdfHelper,
      ILogger logger,
      IUserService userService,
      IUserInputProvider userInputProvider,
      IPrintHelper printHelper)
      : base(pdfHelper, logger, userService)
    {
      // The injected print helper and input provider are required; the base checks its own
      // dependencies.
      Guard.ThrowOnNull(userInputProvider, nameof(userInputProvider));
      Guard.ThrowOnNull(printHelper, nameof(printHelper));
      _userInputProvider = userInputProvider;
      _printHelper = printHelper;
    }

    /// <summary>
    /// Gets whether the cancellation self-check of the awaiter should be overrided.
    /// </summary>
    public override bool PropagateCancellation
    {
      // Returns true so a cancel from the awaiter reaches this action instead of being handled
      // only by the awaiter itself.
      get { return true; }
    }

    /// <summary>
    /// Returns set of <see cref="DocumentStatus"/> values, which can be overriden by the object.
    /// No action will be done for documents with other statuses.
    /// </summary>
    /// <returns>Collection of statuses to override</returns>
    protected override System.Collections.Generic.ICollection<DocumentStatus> GetCanExecuteStatuses()
    {
      return new[] { DocumentStatus.Queued, DocumentStatus.PartiallyDownloaded, DocumentStatus.Downloaded, DocumentStatus.Printing, DocumentStatus.SavedDueToPrintCancel };
    }

    /// <summary>
    /// Prints a document.
    /// Before the first printing the user is asked for the printer settings (printer, page range, etc.),
    /// which are then reused for the following documents.
    /// </summary>
    /// <param name="doc">Document</param>
    protected override void ExecuteAction(Document doc)
    {
      // The base call downloads the file to the path that GetDocumentPath returns below; nothing
      // is printed if that step was cancelled.
      base.ExecuteAction(doc);

      if (IsCancelled)
      {
        return;
      }

      // Starts as Printed and changes only when the user declines the print dialog.
      var status = DocumentStatus.Printed;
      var path = GetDocumentPath(doc);

      try
      {
        // Only the first call shows the dialog; later documents reuse the stored settings without
        // asking again.
        var printerSettings = GetPrinterSettings(doc);

        // Null means the user pressed cancel, so the document is marked as cancelled rather than
        // errored.
        if (printerSettings != null)
        {
          doc.Status = DocumentStatus.Printing;
          _printHelper.SendFileToPrinter(printerSettings, path);
          Logger.Info("The '{0}' has been successfully printed.", doc.Url);
        }
        else
        {
          status = DocumentStatus.DownloadedDueToPrintCancel;
          Logger.Info("The '{0}' has been canceled.", doc.Url);
        }
      }
      finally
      {
        // The downloaded file is removed whether printing succeeded, was declined or threw.
        FileHelper.SafeFileRemove(path, Logger);
      }

      // The date and final status are set only when no exception escaped; if SendFileToPrinter
      // throws, the document stays in Printing.
      UpdateDocDate(doc);
      doc.Status = status;
    }

    /// <summary>
    /// Gets print settings, prompting the user for them only once
    /// </summary>
    /// <param name="doc">Document</param>
    /// <returns>Print settings</returns>
    private PrinterSettings GetPrinterSettings(Document doc)
    {
      // The field is read once into a local so the value checked is the value returned.
      var printerSettings = _printerSettings;
      if (printerSettings == null)
      {
        // A null result (cancel) is stored as well, so the next document asks again.
        _printerSettings = printerSettings = _userInputProvider.PromptForPrint(doc.Name);
      }

      return printerSettings;
    }
  }
}
