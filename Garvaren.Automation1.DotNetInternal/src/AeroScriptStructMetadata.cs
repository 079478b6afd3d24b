/*
 * Immutable name and member list of one AeroScript struct, parsed from the struct table of
 * variable debug data, with members kept in table order.
 */
using Garvaren.Automation1.DotNet;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.Smc;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNetInternal
{
    public sealed class AeroScriptStructMetadata
    {
        internal AeroScriptStructMetadata(string name, IEnumerable<AeroScriptStructMemberMetadata> members)
        {
            Name = name;
            Members = members;
        }

        public string Name { get; }
        public IEnumerable<AeroScriptStructMemberMetadata> Members { get; }
        public int SizeInBytes { get; }
    }
}
