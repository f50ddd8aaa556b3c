/*
 * Builds the action for one batch job. The job's operation and merge flag pick a save,
 * save-and-merge or print action, its services come from the dependency container, and it is set
 * up with the batch settings before it is returned.
 */
using Solneto.Batch.Common;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Common.PDF;
using Solneto.Batch.Common.UserInputProviders;
using Solneto.Batch.Core.Helpers;
using Solneto.Batch.Core.UserInteraction;
using Solneto.Batch.DataServices.Services;

namespace Solneto.Batch.Core.Actions
{
	/// <summary>
	/// Picks the action from the job operation and merge flag; any other operation gives null.
	/// </summary>
	internal sealed class DocumentActionFactory : IDocumentActionFactory
	{
		/// <summary>
		/// Neither dependencyProvider nor logger is checked here; a null dependencyProvider throws
		/// only when a Save or Print case resolves its first service.
		/// </summary>
		IDocumentAction IDocumentActionFactory.Create(BatchState job, BatchSettings settings, IContainer dependencyProvider, ILogger logger)
		{
			Guard.ThrowOnNull(job, "job");
			Guard.ThrowOnNull(settings, "settings");

			IDocumentAction action = null;

			switch (job.Operation)
			{
				case BatchOperation.Save:
					// Only the merging save gets the job's blank-page flag.
					if (job.MergeFiles)
					{
						action = new DocumentSaveAndMergeAction(
							dependencyProvider.Resolve<IPdfHelper>(),
							logger,
							dependencyProvider.Resolve<IUserService>(),
							dependencyProvider.Resolve<IUserInputProvider>(),
							dependencyProvider.Resolve<IUserInteractionService>(),
							job.InsertBlankPage);
					}
					else
					{
						action = new DocumentSaveAction(
							dependencyProvider.Resolve<IPdfHelper>(),
							logger,
							dependencyProvider.Resolve<IUserService>(),
							dependencyProvider.Resolve<IUserInputProvider>(),
							dependencyProvider.Resolve<IUserInteractionService>());
					}
					break;
				case BatchOperation.Print:
					// Print resolves a print helper in place of the user interaction service that
					// both save actions take.
					action = new DocumentPrintAction(
						dependencyProvider.Resolve<IPdfHelper>(),
						logger,
						dependencyProvider.Resolve<IUserService>(),
						dependencyProvider.Resolve<IUserInputProvider>(),
						dependencyProvider.Resolve<IPrintHelper>());
					break;
			}

			// Only a created action is set up, so callers must check the result for null.
			if (action != null)
				action.Setup(settings);

			return action;
		}
	}
}
