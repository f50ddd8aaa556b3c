/*
 * Downloads a document's URL into a single temp folder under the common application data folder,
 * then fills in the document's date, file size, page count and status. Setup stores the settings,
 * configures the logger and creates the folder. Execute only acts on documents whose status is
 * Queued, Downloading or ReadError. The constructor wraps the action's own Execute in a
 * DocumentActionAwaiter. That same awaiter is handed to DownloadHelper and is read through
 * IsCancelled, so a cancel seen after the download marks the document Cancelled instead of
 * Downloaded. Dispose releases the awaiter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Common.PDF;
using Solneto.Batch.Core.Helpers;
using Solneto.Batch.DataServices.Services;

namespace Solneto.Batch.Core.Actions
{
	internal class DocumentDownloadAction : IDocumentAction
	{
		#region Private Static Fields

		/// <summary>
		/// Every instance shares this folder, and GetDocumentPath puts each file directly inside
		/// it.
		/// </summary>
		private static readonly string DefaultTempFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Solneto\Workspace Batch Service\Temp\");

		#endregion

		#region Private Fields

		private readonly IDocumentActionAwaiter _awaiter;
		private readonly IPdfHelper _pdfHelper;
		private readonly IUserService _userService;
		private readonly ICollection<DocumentStatus> _canExecuteStatuses;

		#endregion

		#region Protected Properties

		protected BatchSettings Settings;
		protected readonly ILogger Logger;
		protected bool IsCancelled => _awaiter.IsCanceled;

		#endregion

		#region Private Constructors

		internal DocumentDownloadAction(IPdfHelper pdfHelper, ILogger logger, IUserService userService)
		{
			Guard.ThrowOnNull(logger, "logger");
			Guard.ThrowOnNull(pdfHelper, "pdfHelper");
			Guard.ThrowOnNull(userService, "userService");

			Logger = logger;
			_pdfHelper = pdfHelper;
			_userService = userService;
			// This virtual call runs from the base constructor, so an override must not depend on
			// fields set in a derived constructor.
			_canExecuteStatuses = GetCanExecuteStatuses();
			// The awaiter runs the interface Execute, so the status filter in CanExecuteAction
			// also applies to awaited runs.
			_awaiter = new DocumentActionAwaiter(((IDocumentAction)this).Execute, Logger);
		}

		#endregion

		#region IDocumentAction explicit Properties

		public virtual bool PropagateCancellation => false;

		#endregion

		#region IDocumentAction explicit Methods

		void IDocumentAction.Setup(BatchSettings settings)
		{
			Guard.ThrowOnNull(settings, "settings");
			Settings = settings;
			SetupAction(settings);
		}

		bool IDocumentAction.CanExecute(Document doc)
		{
			return CanExecuteAction(doc);
		}

		void IDocumentAction.Execute(Document doc)
		{
			if (!CanExecuteAction(doc))
				return;

			ExecuteAction(doc);
		}

		IDocumentActionAwaiter IDocumentAction.GetExecutionAwaiter()
		{
			return _awaiter;
		}

		void IDocumentAction.Finish()
		{
			FinishAction();
		}

		void IDisposable.Dispose()
		{
			_awaiter.Dispose();
		}

		#endregion

		#region Protected Methods

		protected virtual ICollection<DocumentStatus> GetCanExecuteStatuses()
		{
			return new [] { DocumentStatus.Queued, DocumentStatus.Downloading, DocumentStatus.ReadError };
		}

		protected virtual bool CanExecuteAction(Document doc)
		{
			return doc != null && _canExecuteStatuses.Contains(doc.Status);
		}

		protected virtual void SetupAction(BatchSettings settings)
		{
			// When neither directory is set, the logger is not configured and the temp folder is
			// not created, although the settings are still stored.
			if (settings.LogDirectory == null && settings.SaveDirectory == null)
				return;

			Logger.Setup(settings);

			// Ensure that directory exists
			CreateDirectoryIfNotExist();
		}

		protected virtual void ExecuteAction(Document doc)
		{
			var path = GetDocumentPath(doc);

			Logger.Info("Downloading '{0}' to '{1}'.", doc.Url, path);

			// The status changes before the download starts, so a download that throws leaves the
			// document as Downloading, which is still one of the statuses that can execute.
			doc.Status = DocumentStatus.Downloading;

			try
			{
				DownloadHelper.DownloadFile(doc, path, _awaiter, _userService, Logger);
			}
			catch
			{
				Logger.Info("Downloading '{0}' failed.", doc.Url);
				// The exception is rethrown so the awaiter records it and Wait raises it again for
				// the caller.
				throw;
			}

			if (!IsCancelled)
			{
				UpdateDocDate(doc);
				doc.FileSize = FileHelper.GetFileSize(path, Logger);
				// The page count is only computed when it is not already known; a failed count
				// gives 0.
				if (doc.Pages <= 0)
					doc.Pages = GetPageCount(path, _pdfHelper, Logger);

				doc.Status = DocumentStatus.Downloaded;

				Logger.Info("The '{0}' has been successfully downloaded.", doc.Url);
			}
			else
			{
				doc.Status = DocumentStatus.Cancelled;
				Logger.Info("The '{0}' downloading has been cancelled (DocId={1}).", doc.Url, doc.Id);
			}
		}

		protected void UpdateDocDate(Document doc)
		{
			doc.Date = DateTime.Now;
		}

		protected virtual void FinishAction()
		{}

		protected string GetDocumentPath(Document doc)
		{
			// The name is first cleaned of invalid characters, then shortened with the temp folder
			// path taken into account.
			var safeName = PathHelper.RemoveInvalidFileNameChars(doc.Name);

			safeName = PathHelper.TruncateTooLongFileName(DefaultTempFolder, safeName);

			return Path.Combine(DefaultTempFolder, safeName);
		}

		#endregion

		#region Private Methods

		private void CreateDirectoryIfNotExist()
		{
			if (!Directory.Exists(DefaultTempFolder))
				Directory.CreateDirectory(DefaultTempFolder);
		}

		/// <summary>
		/// A failure here is only logged as a warning and returns 0, so a page-count problem never
		/// fails the download.
		/// </summary>
		private static int GetPageCount(string filePath, IPdfHelper pdfHelper, ILogger logger)
		{
			try
			{
				return pdfHelper.GetPageCount(filePath);
			}
			catch (Exception e)
			{
				logger?.Warning("[GetPageCount] Can't count page number for the '{0}' file. Details: {1}", filePath, e);
				return 0;
			}
		}

		#endregion
	}
}
