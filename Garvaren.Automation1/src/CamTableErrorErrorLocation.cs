/*
 * Defines eight int codes, 1 through 8, for the category noted in the remarks; a value of 0 has no
 * name here.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0044
    /// </remarks>
    public enum CamTableErrorErrorLocation : int
    {
        CamInvalidTableNum = 1,
        CamInvalidMode = 2,
        CamInvalidTrackMode = 3,
        CamCoffsNotCalculated = 4,
        CamTableInUse = 5,
        CamInvalidInterpType = 6,
        CamSlaveHasNoMaster = 7,
        CamAlreadySynced = 8
    }
}
