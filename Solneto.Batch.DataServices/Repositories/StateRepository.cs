using System.Collections.Generic;
using Solneto.Batch.Common.Models;
using Solneto.Batch.DataServices.Services;

namespace Solneto.Batch.DataServices.Repositories
{
    /// <summary>
    /// State repository
    /// </summary>
    public sealed class StateRepository : BaseStorageRepository<List<BatchState>>
    {
        /// <summary>
        /// Gets the storage resource name
        /// </summary>
        protected override string StorageResourceName => "State";

        /// <summary>
        /// Initializes a new instance of the <see cref="StateRepository"/> class
        /// </summary>
        /// <param name="storageService">The store service</param>
        public StateRepository(IStoreService<List<BatchState>> storageService) : base(storageService) { }

        /// <summary>
        /// Gets the default storage value
        /// </summary>
        /// <returns>The default value</returns>
        protected override List<BatchState> GetDefault()
        {
            // An empty list, not null, so callers can enumerate saved state before anything has
            // been stored.
            return new List<BatchState>();
        }
    }
}
