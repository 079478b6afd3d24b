/*
 * Keeps a map from axis index to axis name. When it is used through IDictionary<int,string>, it
 * also validates every write. The explicit indexer setter and both Add overloads reject null
 * names, keys outside 0 to Global.MaxAxes - 1, names already used case-insensitively, and names
 * that fail Global.AxisNameRegex. Accessing the class directly uses the inherited Dictionary
 * members, which run none of these checks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Garvaren.A3200.Properties;
using System.Text.RegularExpressions;

namespace Garvaren.A3200
{
    [Serializable]
    class AxisNamesCollection : Dictionary<int, string>, IDictionary<int, string>
    {
        public AxisNamesCollection()
            : base()
        {
        }

        /// <summary>
        /// Deserialization constructor required by Dictionary's ISerializable support; the base
        /// class restores the stored entries itself, so they do not pass through the checks in this
        /// class.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        protected AxisNamesCollection(SerializationInfo info, StreamingContext context)
            : base(info, context) 
        { 
       
        }
        #region IDictionary<int,string> Members

        /// <summary>
        /// Explicit re-implementation, reached only through an IDictionary&lt;int,string&gt;
        /// reference; the getter adds nothing and throws KeyNotFoundException for an absent key
        /// like the base indexer.
        /// </summary>
        string IDictionary<int, string>.this[int key]
        {
            get
            {
                return base[key];
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                // With MaxAxes at 32, valid keys are 0 through 31; 32 or -1 throws.
                if (key < 0 || key >= Global.MaxAxes)
                {
                    throw new ArgumentOutOfRangeException(string.Format(Resources.ArgumentOutOfBounds, "key", 0, Global.MaxAxes));
                }
                // The uniqueness check skips the entry stored under key itself, so reassigning
                // the same name to its own key is allowed.
                foreach (KeyValuePair<int, string> pair in this)
                    if (pair.Key != key && value.Equals(pair.Value, StringComparison.OrdinalIgnoreCase))
                        throw new InvalidOperationException(string.Format(Resources.ArgumentMustBeUnique, "value"));
                // Runs after the uniqueness check, so a name that is both taken and malformed
                // reports InvalidOperationException rather than FormatException.
                if (!new Regex(Global.AxisNameRegex).IsMatch(value))
                    // Regular Expression cannot start with a number
                    // Properly formatted AxisName
                    // Regular Expression cannot illegal characters (,!,@,#,$,%,^,&,*,(,),-,{,},",/,=,+,[,],~,`,[],space
                    throw new FormatException(string.Format(Resources.ErrorInvalidAxisName, value));
                base[key] = value;
            }
        }

        void IDictionary<int, string>.Add(int key, string value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            if (key < 0 || key >= Global.MaxAxes)
            {
                throw new ArgumentOutOfRangeException(string.Format(Resources.ArgumentOutOfBounds, "key", 0, Global.MaxAxes));
            }
            // Unlike the setter, no entry is skipped here; a name differing only in case, such as
            // "x" when "X" is stored, counts as taken.
            int i = new List<string>(this.Values).FindIndex(s => value.Equals(s, StringComparison.OrdinalIgnoreCase));
            if (i >= 0)
                throw new InvalidOperationException(string.Format(Resources.ArgumentMustBeUnique, "value"));
            if (!new Regex(Global.AxisNameRegex).IsMatch(value))
                throw new FormatException(string.Format(Resources.ErrorInvalidAxisName, value));
            // Binds to the public Dictionary.Add, not to this explicit method, so there is no
            // recursion; that Add throws ArgumentException if key is already present.
            this.Add(key, value);
        }

        /// <summary>
        /// Routes pair-based adds, such as collection initializers used through the interface, into
        /// the checked Add above.
        /// </summary>
        void ICollection<KeyValuePair<int, string>>.Add(KeyValuePair<int, string> item)
        {
            ((IDictionary<int, string>)this).Add(item.Key, item.Value);
        }

        #endregion
    }
}
