/*
 * Shared lookup for the callback registries: subclasses fill _callbacks in their constructors, and
 * GetCallback returns the named delegate, or null for a null, empty or unregistered name.
 */
using System;
using System.Collections.Generic;

namespace Quavivex.UI.Callbacks
{
    public abstract class CallbackBase
    {
        protected Dictionary<string, Func<object, object>> _callbacks;
        
        public Func<object, object> GetCallback(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            Func<object, object> callback;
            return _callbacks.TryGetValue(name, out callback) ? callback : null;
        }
    }
}
