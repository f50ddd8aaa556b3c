/*
 * Provides null-tolerant disposal for IDisposable references that may be unassigned.
 */
using System;

namespace Solneto.Batch.Common.Extensions
{
    /// <summary>
    ///     Provides extension methods for <see cref="IDisposable"/> type.
    /// </summary>
    public static class IDisposableExtensions
    {
        /// <summary>
        ///     Disposes the instance of type <see cref="IDisposable"/> if it is not null.
        /// </summary>
        /// <param name="obj"> An object of type <see cref="IDisposable"/>. </param>
        public static void SafeDispose(this IDisposable obj)
        {
            // Because this is an extension method, it can be called on a null reference, which
            // returns here instead of throwing.
            if (obj == null)
                return;

            obj.Dispose();
        }
    }
}
