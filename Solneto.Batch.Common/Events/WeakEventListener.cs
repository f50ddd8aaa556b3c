/*
 * Lets an object subscribe to an event without the event source keeping that object alive. The
 * source receives a delegate on an inner EventListener, which reaches the WeakEventListener only
 * through a weak reference and forwards each event to the stored handler. Once the owner has been
 * collected, events are dropped. The subscriber should keep the WeakEventListener in a field, as
 * in the example, or it can be collected at once.
 */
using System;

namespace Solneto.Batch.Common.Events
{
    /// <summary>
    ///     Represents subscribe/unsubscribe event listener using weak reference.
    /// </summary>
    /// <typeparam name="T"> A type of the <see cref="EventArgs"/>. </typeparam>
    /// <example>
    /// public sealed class MyClass
    /// {
    ///     private readonly WeakEventListener[GenericEventArgs[string]] _weakListener;
    ///     
    ///     public MyClass(string fileName)
    ///     {
    ///         _weakListener = new WeakEventListener((GenericEventArgs[string]))OnManagerNotificationReceived);
    /// 
    ///         BatchGlobalChannels.ManagerNotificationChannel.DataReceived += _weakListener.GetEventHandler();
    ///     }
    /// }
    /// </example>
    public sealed class WeakEventListener<T> where T : EventArgs
    {
        private readonly EventHandler<T> _eventHandler;
        private readonly WeakReference _weakRef = new WeakReference(null);

        /// <summary>
        ///     Constructs new instance of the <see cref="WeakEventListener{T}"/> using specified event handler.
        /// </summary>
        /// <param name="eventHandler"> An instance of the event handler. </param>
        public WeakEventListener(EventHandler<T> eventHandler)
        {
            Guard.ThrowOnNull(eventHandler, nameof(eventHandler));

            _eventHandler = eventHandler;
        }

        /// <summary>
        ///     Returns event handler which refers to the same listener.
        /// </summary>
        public EventHandler<T> GetEventHandler()
        {
            // The listener is cached weakly. While the event source still holds its delegate, the
            // same listener, and so an equal delegate, is returned, which lets -= remove what +=
            // added. Once it has been collected, a new listener is created.
            var eventListener = (EventListener) _weakRef.Target;
            if (eventListener == null)
            {
                eventListener = new EventListener(this);
                _weakRef.Target = eventListener;
            }

            return eventListener.OnEventHandler;
        }

        private sealed class EventListener
        {
            internal readonly EventHandler<T> OnEventHandler;
            // weak, so that an event source holding this listener does not keep the owner and its handler's target alive
            private readonly WeakReference _owner;

            internal EventListener(WeakEventListener<T> owner)
            {
                _owner = new WeakReference(owner);
                OnEventHandler = OnEvent;
            }

            /// <summary>
            /// When the owner is gone, Target is null and the call does nothing.
            /// </summary>
            private void OnEvent(object sender, T e)
            {
                (_owner.Target as WeakEventListener<T>)?._eventHandler(sender, e);
            }
        }
    }
}
