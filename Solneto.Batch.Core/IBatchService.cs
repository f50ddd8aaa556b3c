using System;
using Solneto.Batch.Common;

namespace Solneto.Batch.Core
{
  /// <summary>
  /// Interface for batch service
  /// </summary>
  public interface IBatchService : IDisposable
  {
    /// <summary>
    /// Raised before Batch starts
    /// </summary>
    event EventHandler Started;

    /// <summary>
    /// This method is called by client code from client dll in <see cref="T:Solneto.Batch.Common.IClient" />.Start() method to start the service.
    /// By default object has been already created, as <see cref="T:Solneto.Batch.Common.Configuration.IApplicationConfiguration" />.ClientType param was specified.
    /// </summary>
    /// <param name="container">Container - reference to client object</param>
    void Start(IContainer container);

    /// <summary>
    /// This method will be called when config is updated by <see cref="T:Ping.DataServices.DCR.IDcrService" /> by timer.
    /// Client code should proccess all actions needed when config is updated.
    /// Can be used for example - <see cref="T:Solneto.Batch.Common.Tracing.ITracingManager" />.RefreshSettings() method.
    /// </summary>
    void Update();
  }
}
