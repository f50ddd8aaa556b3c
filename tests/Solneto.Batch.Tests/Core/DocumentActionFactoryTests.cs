/*
 * Checks that DocumentActionFactory.Create picks the action type from the batch state's operation
 * and merge flag. The container supplies the services those actions are built with.
 */
using System;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;
using Solneto.Batch.Common.PDF;
using Solneto.Batch.Common.UserInputProviders;
using Solneto.Batch.Core.Actions;
using Solneto.Batch.Core.Helpers;
using Solneto.Batch.Core.UserInputProvider;
using Solneto.Batch.Core.UserInteraction;
using Solneto.Batch.DataServices.Services;
using Xunit;

namespace Solneto.Batch.Tests.Core
{
    public class DocumentActionFactoryTests
    {
        [Theory]
        [InlineData(BatchOperation.Save, false, typeof(DocumentSaveAction))]
        [InlineData(BatchOperation.Save, true, typeof(DocumentSaveAndMergeAction))]
        [InlineData(BatchOperation.Print, false, typeof(DocumentPrintAction))]
        public void Create_GivesTheActionOfTheOperation(BatchOperation operation, bool mergeFiles, Type expected)
        {
            // One UserInteractionService instance is registered and also passed to PrintHelper, so
            // the print action and the container share it.
            var userInteraction = new UserInteractionService(new FakeChannelFactory(), new NLogLogger());
            var container = new FakeContainer()
                .Add<IPdfHelper>(new FakePdfHelper())
                .Add<IUserService>(new FakeUserService())
                .Add<IUserInputProvider>(new DialogUserInputProvider())
                .Add<IUserInteractionService>(userInteraction)
                .Add<IPrintHelper>(new PrintHelper(userInteraction));
            IDocumentActionFactory factory = new DocumentActionFactory();

            // Save splits on MergeFiles into a plain save or a save-and-merge. Print without
            // merging gives the print action.
            var action = factory.Create(new BatchState { Operation = operation, MergeFiles = mergeFiles }, new BatchSettings(), container, new NLogLogger());

            Assert.IsType(expected, action);
        }
    }
}
