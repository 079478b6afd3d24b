namespace Garvaren.Automation1.Communication
{
    /// <summary>
    /// This class resolves error messages.
    /// </summary>
    public partial class ExceptionResolver
    {
        /// <summary>
        /// Shortcut overload: only the error code is supplied, other details default.
        /// </summary>
        public static System.String ResolveMessage(int error)
        {
            // Passes zero and an empty string for the unspecified details.
            return ResolveMessage(error, 0, "");
        }
    }
}
