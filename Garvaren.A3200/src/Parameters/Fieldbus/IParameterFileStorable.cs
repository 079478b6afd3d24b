/*
 * Contract for fieldbus parameter objects that write themselves into an XML document and load back
 * from an element.
 */
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Xml;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Parameters;

namespace Garvaren.A3200.Parameters.Fieldbus
{
	internal interface IParameterFileStorable
		{
		XmlElement ToXml(XmlDocument destinationDocument);
		void FromXml(XmlElement sourceElement);
		}
}
