/*
 * Declares a serializable exception type whose constructors pass an optional message and inner
 * exception straight to Exception.
 */
using System;
namespace Solneto.Batch.Common.Exceptions
{
    [System.Serializable]
    public class StoreItemNotFoundException : Exception
    {
        public StoreItemNotFoundException() { }
        public StoreItemNotFoundException( string message ) : base( message ) { }
        /// <summary>
        /// Keeps the causing exception as InnerException when this one wraps it.
        /// </summary>
        public StoreItemNotFoundException( string message, Exception innerException ) : base( message, innerException ) { }
    }
}
