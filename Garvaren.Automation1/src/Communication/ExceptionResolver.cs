/*
 * Forwards an error code to the three-argument overload, passing zero and an empty string.
 */
namespace Garvaren.Automation1.Communication
{
    public partial class ExceptionResolver
    {
        public static void ResolveAndThrow(int error)
        {
            ResolveAndThrow(error, 0, string.Empty);
        }
    }
}
