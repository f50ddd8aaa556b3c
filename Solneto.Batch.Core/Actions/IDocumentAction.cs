using System;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Executors;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;

namespace Solneto.Batch.Core.Actions
{
  /// <summary>
  /// Set of instructions, due to which we can process a document.
  /// </summary>
  public interface IDocumentAction : IDisposable
  {
    /// <summary>
    /// Gets whether the cancellation self-check of the awaiter should be overrided.
    /// </summary>
    bool PropagateCancellation { get; }

    /// <summary>
    /// Initializes basic settings
    /// </summary>
    /// <param name="settings">Batch settings</param>
    void Setup(BatchSettings settings);

    /// <summary>
    /// Checks whether 'doc' can be processed with the batch object.
    /// </summary>
    /// <param name="doc">Document</param>
    /// <returns><c>True</c> if 'doc' can be processed with the batch object</returns>
    bool CanExecute(Document doc);

    /// <summary>
    /// Processes a docuemnt.
    /// This method should be run asynchronously, to wait for completion please use 'GetExecutionAwaiter' methods.
    /// </summary>
    /// <param name="doc">Document</param>
    void Execute(Document doc);

    /// <summary>
    /// Get awaiter to control execution
    /// </summary>
    /// <returns>Awaiter</returns>
    IDocumentActionAwaiter GetExecutionAwaiter();

    /// <summary>
    /// Called once after all documents are processed, so actions that collect documents can finish
    /// their work.
    /// </summary>
    void Finish();
  }

  /// <summary>
  /// Controller
  /// </summary>
  public interface IDocumentActionAwaiter : IDisposable
  {
    /// <summary>
    /// Raised when user pression stop button
    /// </summary>
    event EventHandler Cancelled;

    /// <summary>
    /// Gets whether the job is cancelled.
    /// </summary>
    bool IsCanceled { get; }

    /// <summary>
    /// Gets whether the awaiter is still waiting for the completion.
    /// </summary>
    bool IsWaiting { get; }

    /// <summary>
    /// Runs document processing
    /// </summary>
    /// <param name="doc">Document</param>
    void Run(Document doc);

    /// <summary>
    /// Runs 'doc' processing with a specific <see cref="T:Solneto.Batch.Common.Executors.IExecutor"/>
    /// </summary>
    /// <param name="doc">Document</param>
    /// <param name="executor">Executor</param>
    void Run(Document doc, IExecutor executor);

    /// <summary>
    /// Cancels the job.
    /// </summary>
    void Cancel();

    /// <summary>
    /// Waits while the job finishes (can be inifinity).
    /// </summary>
    void Wait();
  }
}
