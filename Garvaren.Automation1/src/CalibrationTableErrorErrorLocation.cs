/*
 * Numbers the places where a calibration table error is raised, from 1 through 10. The last two
 * apply to two-dimensional tables.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0043
    /// </remarks>
    public enum CalibrationTableErrorErrorLocation : int
    {
        CalInvalidItemNum = 1,
        CalInvalidTableNum = 2,
        CalInvalidPointNum = 3,
        CalInvalidMode = 4,
        CalAllocateTableFail = 5,
        CalTableNotAllocated = 6,
        CalTableInUse = 7,
        CalMaxTablesInUse = 8,
        Cal2DInvalidRowNum = 9,
        Cal2DInvalidColNum = 10
    }
}
