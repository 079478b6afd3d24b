/*
 * Immutable name and enumerator list of one AeroScript enum, parsed from the enum table of
 * variable debug data. The enumerators keep their table order.
 */
using Garvaren.Automation1.DotNet;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.Smc;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNetInternal
{
    public sealed class AeroScriptEnumMetadata
    {
        internal AeroScriptEnumMetadata(string name, IEnumerable<AeroScriptEnumEnumeratorMetadata> enumerators)
        {
            Name = name;
            Enumerators = enumerators;
        }

        public string Name { get; }
        public IEnumerable<AeroScriptEnumEnumeratorMetadata> Enumerators { get; }
    }
}
