using System;
using System.Collections.Generic;

namespace Norletec {
    /// <summary>
    /// Provides common global functions.
    /// </summary>
    public static class ThisGlobals {
        #region Public Methods

        /// <summary>
        /// Returns the object to the specified <paramref name="ident"/>.
        /// </summary>
        /// <param name="ident">
        /// The key providing access to the object.
        /// </param>
        /// <returns>Returns the object, or null if no object is registered with this key.</returns>
        public static object GetObject(string ident) {
            if (string.IsNullOrWhiteSpace(ident)) { throw new ArgumentException("Parameter 'ident' has no valid content"); }

            if (_Dictionary.ContainsKey(ident)) { return _Dictionary[ident]; }

            return null;
        }

        /// <summary>
        /// Registers the object to the specified <paramref name="ident"/>.
        /// </summary>
        /// <param name="ident">
        /// The unique key to provide later access.
        /// </param>
        /// <param name="value">
        /// The object to save.
        /// </param>
        public static void Register(string ident, object value) {
            if (string.IsNullOrWhiteSpace(ident)) { throw new ArgumentException("Parameter 'ident' has no valid content"); }

            if (_Dictionary.ContainsKey(ident)) { throw new ArgumentException("Object already in global dictionary"); }

            _Dictionary[ident] = value;
        }

        /// <summary>
        /// Removes the object with the specified <paramref name="ident"/>.
        /// </summary>
        /// <param name="ident">
        /// The key of the object to remove.
        /// </param>
        public static void Unregister(string ident) {
            if (string.IsNullOrWhiteSpace(ident)) { throw new ArgumentException("Parameter 'ident' has no valid content"); }

            if (_Dictionary.ContainsKey(ident)) {
                _Dictionary.Remove(ident);
                return;
            }

            throw new ArgumentException("Try to remove non exiting 'ident'");
        }

        /// <summary>
        /// Unregisters and registers the object.
        /// </summary>
        /// <param name="ident">
        /// The key who is used to identity the object.
        /// </param>
        /// <param name="value">
        /// The new object to save.
        /// </param>
        public static void Reregister(string ident, object value) {
            if (string.IsNullOrWhiteSpace(ident)) { throw new ArgumentException("Parameter 'ident' has no valid content"); }

            if (_Dictionary.ContainsKey(ident)) {
                _Dictionary.Remove(ident);
            }
            Register(ident, value);
        }

        #endregion Public Methods
        #region Internal Fields

        private static readonly Dictionary<string, object> _Dictionary = new Dictionary<string, object>();

        #endregion Internal Fields

    }
}
