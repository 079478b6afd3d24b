/*
 * Lists feature-locked locations from 3 to 12. No member holds 0, 1 or 2, so casting those values
 * gives unnamed results.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum FeatureLockedErrorLocation : int
    {
        Fiber = 3,
        CNCOption = 4,
        MoreTaskOption = 5,
        DynamicControlsToolboxOption = 6,
        ProfessionalOption = 7,
        DemoSetupFailed = 8,
        DemoRenewFailed = 9,
        EtherCatOption = 10,
        ProfinetOption = 11,
        EnhancedTrackingControl = 12,
    }
}
