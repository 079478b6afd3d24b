/*
 * Identifies controller component types by explicit codes from 0x8005 to 0x8012, each labelled
 * with its own name. The code 0x800f is not assigned.
 */
namespace Garvaren.Ensemble.Information
{
    using Garvaren.Ensemble;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// No member has the value 0, so an unset ComponentType field or default(ComponentType) matches
    /// no named member and prints as a plain number.
    /// </summary>
    public enum ComponentType
    {
        [CustomDisplayName("CP")]
        CP = 0x8005,
        [CustomDisplayName("MP")]
        MP = 0x8006,
        [CustomDisplayName("Control")]
        Control = 0x8007,
        [CustomDisplayName("CL")]
        CL = 0x8008,
        [CustomDisplayName("HPE")]
        HPE = 0x8009,
        [CustomDisplayName("HLE")]
        HLE = 0x800a,
        [CustomDisplayName("ML")]
        ML = 0x800b,
        [CustomDisplayName("PMT")]
        PMT = 0x800c,
        [CustomDisplayName("Lab")]
        Lab = 0x800d,
        [CustomDisplayName("QLab")]
        QLab = 0x800e,
        [CustomDisplayName("QDe")]
        QDe = 0x8010,
        [CustomDisplayName("QL")]
        QL = 0x8011,
        [CustomDisplayName("QLe")]
        QLe = 0x8012
    }
}
