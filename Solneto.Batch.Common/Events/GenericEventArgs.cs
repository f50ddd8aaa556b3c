/*
 * Event arguments that carry one value of type T, used for example by
 * IMessageListenChannel.DataReceived with strings.
 */
using System;

namespace Solneto.Batch.Common.Events
{
    /// <summary>
    ///     Provides generic <see cref="EventArgs"/> class.
    /// </summary>
    /// <typeparam name="T"> Type of event parameter. </typeparam>
    public sealed class GenericEventArgs<T> : EventArgs
    {
        /// <summary>
        /// The value is readonly and set only by the constructor, so it cannot be replaced after
        /// the event is raised. Empty holds default(T), which is null for reference types and zero
        /// for numbers.
        /// </summary>
        private readonly T _value;

        /// <summary>
        ///     Gets the value of the event.
        /// </summary>
        public T Value => _value;

        /// <summary>
        ///     Indicates an empty event args. 
        /// </summary>
        public static readonly GenericEventArgs<T> Empty = new GenericEventArgs<T>(default(T));

        /// <summary>
        ///     Constructs an instance of <see cref="GenericEventArgs{T}"/> using specified value.
        /// </summary>
        /// <param name="value"> An instance value. </param>
        public GenericEventArgs(T value)
        {
            _value = value;
        }
    }
}
