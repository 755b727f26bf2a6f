/*
 * Button callback registry with an empty dictionary, so every GetCallback lookup returns null;
 * Instance returns the set instance, or else a fresh, unstored one.
 */
using System.Collections.Generic;

namespace Quavivex.UI.Callbacks
{
    public sealed class ButtonCallbacks : CallbackBase
    {
        private static ButtonCallbacks _instance;

        public static ButtonCallbacks Instance
        {
            get { return _instance ?? new ButtonCallbacks(); }
            set { _instance = value; }
        }
        private ButtonCallbacks()
        {
            _callbacks = new Dictionary<string, System.Func<object, object>>();
        }
    }
}
