/*
 * An IDocumentAction that does nothing: it accepts every document and has no setup, execution or
 * finish work. It still owns a DocumentActionAwaiter over its empty Execute, with no logger, so
 * callers can run and wait on it like any other action; Dispose releases that awaiter.
 */
using System;
using Solneto.Batch.Common.Models;

namespace Solneto.Batch.Core.Actions
{
	internal sealed class DocumentEmptyAction : IDocumentAction
	{
		#region Private Fields

		private readonly IDocumentActionAwaiter _awaiter;

		#endregion

		#region Private Constructors

		internal DocumentEmptyAction()
		{
			_awaiter = new DocumentActionAwaiter(((IDocumentAction)this).Execute, null);
		}
		#endregion

		#region IDocumentAction explicit Properties

		bool IDocumentAction.PropagateCancellation => false;

		#endregion

		#region IDocumentAction explicit Methods

		void IDocumentAction.Setup(BatchSettings settings)
		{}

		bool IDocumentAction.CanExecute(Document doc)
		{
			return true;
		}

		void IDocumentAction.Execute(Document doc)
		{}

		IDocumentActionAwaiter IDocumentAction.GetExecutionAwaiter()
		{
			return _awaiter;
		}

		void IDocumentAction.Finish()
		{}

		void IDisposable.Dispose()
		{
			_awaiter.Dispose();
		}

		#endregion
	}
}
