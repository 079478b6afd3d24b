/*
 * Defines five int codes, 1 through 5, for the category in the remarks; zero has no name.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0xFB
    /// </remarks>
    public enum ParameterErrorErrorLocation : int
    {
        UnknownParameterId = 1,
        UnknownSystemParameterId = 2,
        UnknownAxisParameterId = 3,
        UnknownTaskParameterId = 4,
        UnknownParameterCategoryId = 5
    }
}
