/*
 * Numbers the places where a cam file error is raised, from 1 through 5.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0076
    /// </remarks>
    public enum CamFileErrorErrorLocation : int
    {
        CamFileNoMasterUnit = 1,
        CamFileNoSlaveUnit = 2,
        CamFileBadNumPoints = 3,
        CamFileBadPointNumber = 4,
        CamFileOutOfOrderValue = 5
    }
}
