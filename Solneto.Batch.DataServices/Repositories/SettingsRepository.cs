using Solneto.Batch.Common.Models;
using Solneto.Batch.DataServices.Services;

namespace Solneto.Batch.DataServices.Repositories
{
    /// <summary>
    /// Setting repository
    /// </summary>
    public sealed class SettingsRepository : BaseStorageRepository<BatchSettings>
    {
        /// <summary>
        /// Gets the storage resource name
        /// </summary>
        protected override string StorageResourceName => "Settings";

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsRepository"/> class
        /// </summary>
        /// <param name="storageService">The store service</param>
        public SettingsRepository(IStoreService<BatchSettings> storageService) : base(storageService) { }

        /// <summary>
        /// Gets the default storage value
        /// </summary>
        /// <returns>The default value</returns>
        protected override BatchSettings GetDefault()
        {
            // Null means no settings have been saved yet; callers must check for it rather than
            // assume a default object.
            return null;
        }
    }
}
