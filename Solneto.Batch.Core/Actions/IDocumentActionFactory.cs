using Solneto.Batch.Common;
using Solneto.Batch.Common.Log;
using Solneto.Batch.Common.Models;

namespace Solneto.Batch.Core.Actions
{
  /// <summary>
  /// Factory to create an instance of <see cref="IDocumentAction"/>,
  /// which will handle a batch job.
  /// </summary>
  public interface IDocumentActionFactory
  {
    /// <summary>
    /// Creates <see cref="IDocumentAction"/> based on the batch settings.
    /// </summary>
    /// <param name="job">Job info</param>
    /// <param name="settings">Batch settings</param>
    /// <param name="dependencyProvider">Dependency provider</param>
    /// <param name="logger">Logger</param>
    /// <returns>Document action object</returns>
    IDocumentAction Create(BatchState job, BatchSettings settings, IContainer dependencyProvider, ILogger logger);
  }
}
