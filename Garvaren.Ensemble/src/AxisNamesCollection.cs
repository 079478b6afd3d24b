/*
 * Holds axis names keyed by axis number. Validation runs only through the explicit
 * IDictionary<int, string> indexer and Add, and through ICollection.Add, which forwards to that
 * Add. These reject a null name, a key outside 0 to 9, a name already in use (ignoring case) and a
 * name that is not letters and underscores. Calls made directly on the class use the plain
 * Dictionary members and are not checked.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Garvaren.Ensemble.Parameters;
using Garvaren.Ensemble.Properties;

namespace Garvaren.Ensemble
{
    /// <summary>
    /// Collection of axis names
    /// </summary>
    [Serializable]
    internal class AxisNamesCollection : Dictionary<int, string>, IDictionary<int, string>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AxisNamesCollection()
            : base()
        {
        }

        /// <summary>
        /// Serialization constructor
        /// </summary>
        /// <param name="info">Serialization info object</param>
        /// <param name="context">Streaming context</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        protected AxisNamesCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #region IDictionary<int, string> Members
        string IDictionary<int, string>.this[int key]
        {
            get
            {
                return base[key];
            }
            set
            {

                // Checked first because the duplicate scan calls value.Equals, which would fail on
                // null.
                if (value == null)
                    throw new ArgumentNullException("value");

                if (key < 0 || key >= 10)
                    throw new ArgumentOutOfRangeException(String.Format(Resources.ArgumentOutOfBounds, "key", 0, 10));

                int currentKeyForName = -1;
                foreach (KeyValuePair<int, string> pair in this)
                {
                    // The match ignores case, so "X" clashes with an existing "x".
                    if (value.Equals(pair.Value, StringComparison.OrdinalIgnoreCase))
                    {
                        currentKeyForName = pair.Key;
                        break;
                    }
                }
                // A name found under the same key is allowed, so a name can be set again on its
                // own axis, such as renaming X to x.
                if (currentKeyForName >= 0 && key != currentKeyForName)
                    throw new InvalidOperationException(String.Format(Resources.ArgumentMustBeUnique, "value"));

                // The + needs at least one character, so an empty name fails, and so does any name
                // with a digit.
                Regex validAxisNamePattern = new Regex("^[a-zA-Z_]+$");
                if (!validAxisNamePattern.IsMatch(value))
                    throw new System.FormatException(String.Format(Resources.ErrorInvalidAxisName, value));
                

                base[key] = value;
            }
        }

        void IDictionary<int, string>.Add(int key, string value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            if (key < 0 || key >= 10)
                throw new ArgumentOutOfRangeException(String.Format(Resources.ArgumentOutOfBounds, "key", 0, 10));

            // Unlike the setter, any match is rejected here. A key that is already present makes
            // the base Add throw.
            if (new List<string>(this.Values).FindIndex(delegate(string s) { return value.Equals(s, StringComparison.OrdinalIgnoreCase); }) >= 0)
                throw new InvalidOperationException(String.Format(Resources.ArgumentMustBeUnique, "value"));

            Regex validAxisNamePattern = new Regex("^[a-zA-Z_]+$");
            if (!validAxisNamePattern.IsMatch(value))
                throw new System.FormatException(String.Format(Resources.ErrorInvalidAxisName, value));

            // This call reaches the public Dictionary.Add, not this explicit member, so it does
            // not recurse.
            this.Add(key, value);
        }
        #endregion
        #region ICollection<KeyValuePair<int, string>> Members
        /// <summary>
        /// Sends pair-based adds through the same checks.
        /// </summary>
        void ICollection<KeyValuePair<int, string>>.Add(KeyValuePair<int, string> item)
        {
            ((IDictionary<int, string>)this).Add(item.Key, item.Value);
        }
        #endregion
    }
}
