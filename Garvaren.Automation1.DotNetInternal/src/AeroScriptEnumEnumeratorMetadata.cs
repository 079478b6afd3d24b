/*
 * Immutable name and 64-bit value of one enumerator, read from the enum table of compiled
 * AeroScript variable debug data.
 */
using Garvaren.Automation1.DotNet;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.Smc;

namespace Garvaren.Automation1.DotNetInternal
{
    public sealed class AeroScriptEnumEnumeratorMetadata
    {
        internal AeroScriptEnumEnumeratorMetadata(string name, long enumeratorValue)
        {
            Name = name;
            EnumeratorValue = enumeratorValue;
        }

        public string Name { get; }
        public long EnumeratorValue { get; }
    }
}
