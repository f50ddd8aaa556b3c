using Solneto.Batch.Common.Configuration;
using Solneto.Batch.Common.Log;

namespace Solneto.Batch.Core.Update
{
  /// <summary>
  /// Checks for, downloads and installs application updates.
  /// </summary>
  public interface IUpdateService
  {
    /// <summary>
    /// Gets true if an update is ready
    /// </summary>
    bool IsReadyToUpdate { get; }

    /// <summary>
    /// Method checks updates and downloads them - async
    /// </summary>
    /// <param name="readyToUpdateAction">Action called then update is ready</param>
    void CheckAndDownloadUpdatesAsync(System.Action readyToUpdateAction);

    /// <summary>
    /// Updates
    /// </summary>
    void UpdateAsync();
  }
}
