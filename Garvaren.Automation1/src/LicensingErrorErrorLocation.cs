/*
 * Defines two int codes, 1 and 2, with no category remark.
 */
namespace Garvaren.Automation1
{
    public enum LicensingErrorErrorLocation : int
    {
        LicensingNotActivated = 1,
        CouldNotDetermine = 2
    }
}
