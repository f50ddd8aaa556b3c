using System;
using System.Threading.Tasks;
using Solneto.Batch.Common;
using Solneto.Batch.Common.Events;
using Solneto.Batch.Common.Models;
using Solneto.Batch.DataServices.Repositories;

namespace Solneto.Batch.Core
{
    /// <summary>
    /// Loads the stored batch settings and raises <see cref="BatchSettingsReceived"/> with them.
    /// </summary>
    internal sealed class BatchSettingsLoader
    {
        private readonly SettingsRepository _settingsRepository;

        internal event EventHandler<GenericEventArgs<BatchSettings>> BatchSettingsReceived;

        internal BatchSettingsLoader(SettingsRepository settingsRepository)
        {
            Guard.ThrowOnNull(settingsRepository, nameof(settingsRepository));
            _settingsRepository = settingsRepository;
        }

        /// <summary>
        /// Loads the settings; the event is raised before the task completes and only when
        /// settings were found. The task gives null when none are stored.
        /// </summary>
        internal Task<BatchSettings> LoadAsync()
        {
            return _settingsRepository.GetAsync().ContinueWith(task =>
            {
                var settings = task.Result;
                if (settings != null)
                    BatchSettingsReceived?.Invoke(this, new GenericEventArgs<BatchSettings>(settings));
                return settings;
            }, TaskContinuationOptions.ExecuteSynchronously);
        }
    }
}
