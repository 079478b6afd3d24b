using System;
using System.Xml;

namespace Garvaren.A3200.Parameters
{
	/// <summary>
	/// The data sections of a parameter file: the child elements of its Data element, by name.
	/// </summary>
	public class NamedXmlSections
	{
		private readonly XmlElement topLevel;

		internal NamedXmlSections(XmlElement topLevel)
		{
			if (topLevel == null) { throw new ArgumentNullException("topLevel"); }
			this.topLevel = topLevel;
		}

		internal XmlElement TopLevel { get { return topLevel; } }

		/// <summary>
		/// Gets the section of the given name, or null; setting replaces a section of that name.
		/// </summary>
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
				if (value.ParentNode == topLevel) { return; }
				if (topLevel[sectionName] != null)
				{
					topLevel.RemoveChild(topLevel[sectionName]);
				}
				topLevel.AppendChild(topLevel.OwnerDocument == value.OwnerDocument ? value : topLevel.OwnerDocument.ImportNode(value, true));
			}
		}
	}
}
