using System;

namespace Solneto.Batch.Core.CheckUiWindowService
{
    /// <summary>
    /// Answers requests asking whether the web UI window is open.
    /// </summary>
    public interface ICheckUiWindowService : IDisposable
    {
    }
}
