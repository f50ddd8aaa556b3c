using Solneto.Batch.Common;
using Solneto.Batch.Common.Exceptions;
using Solneto.Batch.DataServices.Services;
using System;
using System.Threading.Tasks;

namespace Solneto.Batch.DataServices.Repositories
{
    public abstract class BaseStorageRepository<T>
        where T : class
    {
        protected readonly IStoreService<T> _storageService;

        /// <summary>
        /// Resource name (relative path + file name) used to save the item in the passed-in storage
        /// </summary>
        protected abstract string StorageResourceName { get; }

        /// <summary>
        /// Returns the default <c>T</c> instance (used as default value when storage item not defined)
        /// </summary>
        protected abstract T GetDefault();

        /// <summary>
        /// Base storage repository
        /// </summary>
        protected BaseStorageRepository(IStoreService<T> storageService)
        {
            // The null check here means _storageService is never null in the other members.
            Guard.ThrowOnNull(storageService, "storageService");
            _storageService = storageService;
        }

        /// <summary>
        /// Loads the item from data storage.
        /// Returns the default item if it cannot be loaded from data storage.
        /// </summary>
        public T Get()
        {
            try
            {
                return _storageService.Load(StorageResourceName);
            }
            // if the item is not found, return the default
            catch (StoreItemNotFoundException)
            {
                return GetDefault();
            }
            // if any other error return the default 
            catch (Exception)
            {
                // Any other failure also yields the default, so callers cannot tell a missing item
                // from a storage error, and saving after such a Get replaces the stored item.
                return GetDefault();
            }

        }

        public Task<T> GetAsync()
        {
            // Runs Get on a pool thread; because Get catches every exception, this task does not
            // fault from storage errors.
            return Task.Factory.StartNew<T>(Get);
        }

        /// <summary>
        /// Saves the item in the given storage
        /// </summary>
        /// <param name="item"></param>
        public void Save(T item)
        {
            _storageService.Save(StorageResourceName, item, null);
        }

        public Task SaveAsync(T item)
        {
            // Exceptions from Save are not thrown here; they surface only when the returned task
            // is awaited or waited on.
            return Task.Factory.StartNew(() => Save(item));
        }
    }
}
