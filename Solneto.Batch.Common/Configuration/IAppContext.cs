/*
 * Exposes application state for other code to query: whether a batch job can be processed now, and
 * which culture applies.
 */
using System.Globalization;

namespace Solneto.Batch.Common.Configuration
{
    /// <summary>
    ///     Provides application context members.
    /// </summary>
    public interface IAppContext
    {
        /// <summary>
        ///     Checks if application is ready to procces a batch job.
        /// </summary>
        bool CanProcessJob { get; }

        CultureInfo Culture { get; }
    }
}
