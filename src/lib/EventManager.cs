/*
 * Keeps one combined delegate per event type: AddListener chains each new listener after the
 * earlier ones, and Dispatch calls them all in that order, doing nothing when none is registered.
 */
using System;
using System.Collections.Generic;

namespace lib
{
    /// <summary>
    /// Hands each dispatched event to the listeners registered for its type.
    /// </summary>
    public class EventManager
    {
        public static readonly EventManager Instance = new EventManager();

        Dictionary<Type, Delegate> listeners = new Dictionary<Type, Delegate>();

        public void AddListener<T>(Action<T> listener)
        {
            Delegate existing;
            // With no entry, existing stays null and Combine returns the listener alone.
            listeners.TryGetValue(typeof(T), out existing);
            listeners[typeof(T)] = Delegate.Combine(existing, listener);
        }

        public void Dispatch<T>(T e)
        {
            Delegate listener;
            if (listeners.TryGetValue(typeof(T), out listener))
            {
                ((Action<T>)listener)(e);
            }
        }
    }
}
