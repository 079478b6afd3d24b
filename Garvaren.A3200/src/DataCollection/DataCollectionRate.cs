/*
 * Pairs two 16-bit rate counts: milliseconds between samples and samples per millisecond.
 */
namespace Garvaren.A3200.DataCollection
{
    using System;

    internal struct DataCollectionRate
    {
        public Int16 msecBetweenSamples;
        public Int16 samplesPerMsec;
    }
}
