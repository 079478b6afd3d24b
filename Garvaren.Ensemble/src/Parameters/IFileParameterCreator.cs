/*
 * Parameter creator that also exposes an XML document and the namespace manager that resolves its
 * prefixes.
 */
namespace Garvaren.Ensemble.Parameters
{
    using System.Xml;

    internal interface IFileParameterCreator : IParameterCreator
    {
        XmlNamespaceManager NamespaceManager { get; }

        XmlDocument XmlDocument { get; }
    }
}
