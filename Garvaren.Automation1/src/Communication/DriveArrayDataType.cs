/*
 * Drive array element types, 32- and 64-bit float, unsigned and signed, values 0 to 5.
 */
namespace Garvaren.Automation1.Communication
{
    public enum DriveArrayDataType : int
    {
        Float32 = 0,
        Float64 = 1,
        Unsigned32 = 2,
        Unsigned64 = 3,
        Signed32 = 4,
        Signed64 = 5,
    }
}
