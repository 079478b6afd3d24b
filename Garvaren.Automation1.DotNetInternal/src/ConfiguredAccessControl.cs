/*
 * Holds the access-control configuration: an enabled flag, a domain id and a list of ids with a
 * system-administrator flag. The public constructor enforces unique ids and, when the
 * configuration is enabled, at least one administrator. The internal constructor parses the
 * configuration from versioned XML bytes. GetBytes writes the same XML elements back, leaving out
 * empty optional ones.
 */
using Garvaren.Automation1.DotNet;
using Garvaren.Automation1.Communication;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Garvaren.Automation1.DotNetInternal
{
    public sealed class ConfiguredAccessControl : ConfigurationItem
    {
        public ConfiguredAccessControl(bool isEnabled, string domainId, IEnumerable<AccessControlObject> accessControlObjects)
        {
            if (accessControlObjects == null)
            {
                throw new ArgumentNullException(nameof(accessControlObjects));
            }

            if (domainId == null)
            {
                throw new ArgumentNullException(nameof(domainId));
            }

            DomainId = domainId;

            IEnumerable<string> ids = accessControlObjects.Select(accessControlObject => accessControlObject.Id);
            // Distinct uses the default string comparer, so ids that differ only in letter case
            // count as different.
            if (ids.Count() != ids.Distinct().Count())
            {
                throw new ArgumentException("Configured access control cannot specify access control objects with duplicate ids.");
            }

            if (isEnabled)
            {
                // A disabled configuration may have no administrator at all.
                if (!accessControlObjects.Any(accessControlObject => accessControlObject.IsSystemAdmin))
                {
                    throw new ArgumentException("Configured access control must specify at least one system administrator.");
                }
            }

            IsEnabled = isEnabled;
            // The list is copied here, so later changes to the caller's sequence have no effect on
            // this object.
            AccessControlObjects = accessControlObjects.ToList().AsReadOnly();
        }

        /// <summary>
        /// Builds the object from stored XML without the duplicate-id and administrator checks that
        /// the public constructor applies. A missing IsEnabled element or a missing Id element
        /// throws a corrupt-configuration error.
        /// </summary>
        internal ConfiguredAccessControl(byte[] content)
        {
            if (content == null)
            {
                throw new ArgumentNullException(nameof(content));
            }

            VersionedXmlFile.LoadXmlFromBytes(content, Constants.SupportedAccessControlSchemaVersion, Constants.OldestCompatibleAccessControlFileVersion, out XElement element);

            // DomainId is optional in the XML and defaults to an empty string. GetBytes omits a
            // blank DomainId, so a whitespace-only id becomes empty after a round trip.
            DomainId = string.Empty;
            XElement domainIdElement = element?.Element(XName.Get("DomainId"));
            if (domainIdElement != null && domainIdElement.Value != null)
            {
                DomainId = domainIdElement.Value;
            }

            XElement enabledElement = element?.Element(XName.Get("IsEnabled"));
            if (enabledElement == null)
            {
                throw ExceptionResolver.InternalErrorException_VersionedConfiguration_AccessControlCorrupt("missing enabled element");
            }
            // The explicit XElement-to-bool conversion parses XML boolean text and throws a
            // FormatException on any other text.
            bool doc = (bool)enabledElement;
            IsEnabled = doc;
            List<AccessControlObject> accessControlObjectList = new List<AccessControlObject>();

            var accessControlObjectsElement = element?.Element(XName.Get("AccessControlObjects"));
            if (accessControlObjectsElement != null)
            {
                foreach (var accessControlObjectElement in accessControlObjectsElement.Elements(XName.Get("AccessControlObject")))
                {
                    XElement idElement = accessControlObjectElement.Element(XName.Get("Id")) ?? throw ExceptionResolver.InternalErrorException_VersionedConfiguration_AccessControlCorrupt("missing user id");
                    string id = (idElement.Value == null ? string.Empty : (string)idElement);

                    bool isSystemAdmin = false;

                    var systemAdminElement = accessControlObjectElement.Element(XName.Get("IsSystemAdmin"));
                    // Only the presence of IsSystemAdmin matters; its content is ignored, which
                    // matches GetBytes writing it as an empty element.
                    if (systemAdminElement != null)
                    {
                        isSystemAdmin = true;
                    }

                    accessControlObjectList.Add(new AccessControlObject(id, isSystemAdmin));
                }
            }

            AccessControlObjects = accessControlObjectList.AsReadOnly();
        }

        public bool IsEnabled { get; }
        public string DomainId { get; }

        public IReadOnlyList<AccessControlObject> AccessControlObjects { get; }

        public sealed class AccessControlObject
        {
            public AccessControlObject(string id, bool isSystemAdmin)
            {
                if (id == null)
                {
                    throw new ArgumentNullException(nameof(id));
                }

                Id = id;
                IsSystemAdmin = isSystemAdmin;
            }

            public string Id { get; }
            public bool IsSystemAdmin { get; }
        }

        /// <summary>
        /// LINQ to XML skips null content, so DomainId is written only if non-blank, the object
        /// list only if it is non-empty, and IsSystemAdmin only for administrators. IsEnabled is
        /// always written.
        /// </summary>
        internal override byte[] GetBytes()
        {
            return VersionedXmlFile.CreateAsBytes(Constants.SupportedAccessControlSchemaVersion, Constants.OldestCompatibleAccessControlFileVersion,
                string.IsNullOrWhiteSpace(DomainId) ? null : new XElement(XName.Get("DomainId"), DomainId),
                new XElement(XName.Get("IsEnabled"), IsEnabled),
                !AccessControlObjects.Any() ? null : new XElement(XName.Get("AccessControlObjects"),
                                    AccessControlObjects.Select(accessControlObject => new XElement(XName.Get("AccessControlObject"),
                                        new XElement(XName.Get("Id"), accessControlObject.Id),
                                        !accessControlObject.IsSystemAdmin ? null : new XElement(XName.Get("IsSystemAdmin")))))
                );
        }
    }
}
