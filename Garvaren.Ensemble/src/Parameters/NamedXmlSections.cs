using System;
using System.Collections.Generic;
using System.Xml;

using Garvaren.Ensemble.Core.Internal;
using Garvaren.Ensemble.Properties;

namespace Garvaren.Ensemble.Parameters
{
    /// <summary>
    /// A collection of the top-level child elements of some other (parent) <see cref="XmlElement"/>, stored as name-value pairs.
    /// </summary>
    public class NamedXmlSections : IDictionary<string, XmlElement>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="NamedXmlSections"/> class.
        /// </summary>
        /// <param name="topLevel">The <see cref="XmlElement"/> whose children are being managed.</param>
        internal NamedXmlSections(XmlElement topLevel)
        {
            if (topLevel == null) { throw new ArgumentNullException("topLevel"); }

            this.topLevel = topLevel;
        }


        /// <summary>
        /// "*" selects element children only. Text, comments and attributes are never included.
        /// </summary>
        private const string XPathToSelectElementsOnly = "*";

        private readonly XmlElement topLevel;


        internal XmlElement TopLevel { get { return topLevel; } }

        /// <summary>
        /// Gets the <see cref="XmlDocument"/> by which the <see cref="XmlElement"/> that contains these child elements was created.
        /// </summary>
        public XmlDocument OwnerDocument { get { return topLevel.OwnerDocument; } }


        /// <summary>
        /// Builds a fresh snapshot on every call. Count, enumeration and CopyTo all work from the
        /// live XML and never from a cache. Duplicate element names each appear as their own entry.
        /// </summary>
        private List<KeyValuePair<string, XmlElement>> AsList()
        {
            List<KeyValuePair<string, XmlElement>> items = new List<KeyValuePair<string, XmlElement>>();
            foreach (XmlNode xmlNode in topLevel.SelectNodes(XPathToSelectElementsOnly))
            {
                if (xmlNode.NodeType != XmlNodeType.Element) { continue; }

                items.Add(new KeyValuePair<string, XmlElement>(xmlNode.Name, (XmlElement)xmlNode));
            }
            return items;
        }


        /// <summary>
        /// Gets the namespace name of the child element which contains all the parameter definitions.
        /// </summary>
        public string ParameterNamespace { get { return Constants.ParametersNamespace; } }

        /// <summary>
        /// Gets the list of all the tracked child elements' names.
        /// </summary>
        public IEnumerable<string> SectionNames { get { return ((IDictionary<string, XmlElement>)this).Keys; } }

        /// <summary>
        /// Gets the list of all tracked elements.
        /// </summary>
        public IEnumerable<XmlElement> Sections { get { return ((IDictionary<string, XmlElement>)this).Values; } }

        /// <summary>
        /// Gets the child element of the parent with the specified name.
        /// </summary>
        /// <param name="sectionName">The name of the child element.</param>
        /// <returns>The child element if it exists; <c>null</c> if it does not.</returns>
        public XmlElement Get(string sectionName)
        {
            if (sectionName == null) { throw new ArgumentNullException("sectionName"); }

            return this[sectionName];
        }

        /// <summary>
        /// Gets the child element of the parent with the specified name, or creates it without a namespace if it does not exist.
        /// </summary>
        /// <param name="sectionName">The name of the child element.</param>
        /// <returns>The child element if it exists already, otherwise a newly created element.</returns>
        public XmlElement GetOrCreate(string sectionName)
        {
            return GetOrCreate(sectionName, string.Empty);
        }

        /// <summary>
        /// Gets the child element of the parent with the specified name, or creates it if it does not exist.
        /// </summary>
        /// <param name="sectionName">The name of the child element.</param>
        /// <param name="sectionNamespace">The namespace of the child element.</param>
        /// <returns>The child element if it exists already, otherwise a newly created element.</returns>
        public XmlElement GetOrCreate(string sectionName, string sectionNamespace)
        {
            if (sectionName == null) { throw new ArgumentNullException("sectionName"); }
            if (sectionNamespace == null) { throw new ArgumentNullException("sectionNamespace"); }

            // The null checks come first so that Create is never reached with a null namespace.
            return Get(sectionName) /* Not already exists  */ ?? Create(sectionName, sectionNamespace);
        }

        /// <summary>
        /// Creates a new child element with the specified name, without a namespace.
        /// </summary>
        /// <param name="sectionName">The name of the child element.</param>
        /// <returns>The newly created child element if one with the specified name does not exist already.</returns>
        public XmlElement Create(string sectionName)
        {
            return Create(sectionName, string.Empty);
        }

        /// <summary>
        /// Creates a new child element with the specified name and namespace.
        /// </summary>
        /// <param name="sectionName">The name of the child element.</param>
        /// <param name="sectionNamespace">The namespace of the child element.</param>
        /// <returns>The newly created child element if one with the specified name does not exist already.</returns>
        public XmlElement Create(string sectionName, string sectionNamespace)
        {
            if (sectionName == null) { throw new ArgumentNullException("sectionName"); }
            if (sectionNamespace == null) { throw new ArgumentNullException("sectionNamespace"); }

            // Creating a section whose name already exists throws rather than replacing it.
            if (this[sectionName] != null) { throw new InvalidOperationException(); }

            // The element is made by the parent's own document, so the indexer appends it without
            // importing a copy.
            XmlElement xmlNode = topLevel.OwnerDocument.CreateElement(sectionName, sectionNamespace);
            this[sectionName] = xmlNode;
            return xmlNode;
        }


        /// <summary>
        /// The key must equal the element's qualified name, prefix included. An element from
        /// another document is deep-imported, so the copy is what ends up in the tree, not the
        /// caller's instance.
        /// </summary>
        void IDictionary<string, XmlElement>.Add(string key, XmlElement value)
        {
            if (key == null) { throw new ArgumentNullException("key"); }
            if (value == null) { throw new ArgumentNullException("value"); }

            if (value.Name != key) { throw new ArgumentException(Resources.ValueNameMustMatchKey, "key"); }
            // Adding a child the parent already holds throws. The indexer setter returns early in
            // this case before it reaches Add.
            if (value.ParentNode == topLevel) { throw new InvalidOperationException(Resources.NodeHasAlreadyBeenAdded); }

            topLevel.AppendChild(topLevel.OwnerDocument == value.OwnerDocument ? value : topLevel.OwnerDocument.ImportNode(value, true));
        }

        bool IDictionary<string, XmlElement>.ContainsKey(string key)
        {
            if (key == null) { throw new ArgumentNullException("key"); }
            return this[key] != null;
        }


        ICollection<string> IDictionary<string, XmlElement>.Keys
        {
            get
            {
                List<string> keys = new List<string>();
                foreach (KeyValuePair<string, XmlElement> item in this)
                {
                    keys.Add(item.Key);
                }
                return keys;
            }
        }


        /// <summary>
        /// Removes a child element with the specified name, if it exists.
        /// </summary>
        /// <param name="sectionName">The name of the child element.</param>
        /// <returns><c>true</c> if the parent had such a child in the first place; <c>false</c> if it did not.</returns>
        public bool Remove(string sectionName)
        {
            if (sectionName == null) { throw new ArgumentNullException("key"); }

            XmlElement child = this[sectionName];
            if (child == null) { return false; }

            topLevel.RemoveChild(child);
            return true;
        }


        bool IDictionary<string, XmlElement>.TryGetValue(string key, out XmlElement value)
        {
            if (key == null) { throw new ArgumentNullException("key"); }

            // Lookup goes through the XmlElement name indexer, which returns the first child
            // element with that qualified name, or null.
            return (value = topLevel[key]) != null;
        }


        ICollection<XmlElement> IDictionary<string, XmlElement>.Values
        {
            get
            {
                List<XmlElement> vals = new List<XmlElement>();
                foreach (KeyValuePair<string, XmlElement> item in this)
                {
                    vals.Add(item.Value);
                }
                return vals;
            }
        }


        /// <summary>
        /// Gets or replaces the child element at the specified name.
        /// </summary>
        /// <param name="sectionName">The name of the child element.</param>
        /// <returns>The child element, if it exists; <c>null</c> if it does not.</returns>
        public XmlElement this[string sectionName]
        {
            get
            {
                if (sectionName == null) { throw new ArgumentNullException("sectionName"); }
                return topLevel[sectionName];
            }
            set
            {
                if (sectionName == null) { throw new ArgumentNullException("sectionName"); }
                if (value == null) { throw new ArgumentNullException("value"); }
                if (value.Name != sectionName) { throw new ArgumentException(Resources.ValueNameMustMatchKey, "value"); }

                // Setting an element that is already a child of the parent does nothing, even when
                // a different element with the same name comes before it.
                if (topLevel == value.ParentNode) { return; }

                // Only the first child with this name is removed before the new one is appended.
                // Any later duplicates stay.
                if (topLevel[sectionName] != null)
                {
                    topLevel.RemoveChild(topLevel[sectionName]);
                }
                ((IDictionary<string, XmlElement>)this).Add(value.Name, value);
            }
        }


        void ICollection<KeyValuePair<string, XmlElement>>.Add(KeyValuePair<string, XmlElement> item)
        {
            if (item.Key == null) { throw new ArgumentException(Resources.KeyPropertyOfItemCannotBeNull, "item"); }
            if (item.Value == null) { throw new ArgumentException(Resources.ValuePropertyOfItemCannotBeNull, "item"); }
            ((IDictionary<string, XmlElement>)this).Add(item.Key, item.Value);
        }


        /// <summary>
        /// Removes all sections from this collection.
        /// </summary>
        public void Clear()
        {
            // Only the element children are removed. The parent's attributes and any non-element
            // children stay.
            foreach (KeyValuePair<string, XmlElement> item in AsList())
            {
                topLevel.RemoveChild(item.Value);
            }
        }


        bool ICollection<KeyValuePair<string, XmlElement>>.Contains(KeyValuePair<string, XmlElement> item)
        {
            if (item.Key == null) { throw new ArgumentException(Resources.KeyPropertyOfItemCannotBeNull, "item"); }
            if (item.Value == null) { throw new ArgumentException(Resources.ValuePropertyOfItemCannotBeNull, "item"); }
            // Compares by reference, so an equal-looking copy of the element does not count as
            // contained.
            return this[item.Key] == item.Value;
        }

        void ICollection<KeyValuePair<string, XmlElement>>.CopyTo(KeyValuePair<string, XmlElement>[] array, int arrayIndex)
        {
            if (array == null) { throw new ArgumentNullException("array"); }

            AsList().CopyTo(array, arrayIndex);
        }


        /// <summary>
        /// Gets the number of sections tracked.
        /// </summary>
        public int Count { get { return AsList().Count; } }

        bool ICollection<KeyValuePair<string, XmlElement>>.IsReadOnly { get { return false; } }


        bool ICollection<KeyValuePair<string, XmlElement>>.Remove(KeyValuePair<string, XmlElement> item)
        {
            if (item.Key == null) { throw new ArgumentException(Resources.KeyPropertyOfItemCannotBeNull, "item"); }
            if (item.Value == null) { throw new ArgumentException(Resources.ValuePropertyOfItemCannotBeNull, "item"); }
            // Removes by key only. The Value is checked for null but is never compared with the
            // element that gets removed.
            return Remove(item.Key);
        }


        IEnumerator<KeyValuePair<string, XmlElement>> IEnumerable<KeyValuePair<string, XmlElement>>.GetEnumerator()
        {
            return AsList().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<KeyValuePair<string, XmlElement>>)this).GetEnumerator();
        }
    }
}
