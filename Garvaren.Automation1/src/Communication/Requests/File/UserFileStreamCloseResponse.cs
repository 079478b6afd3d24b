/*
 * Holds the reply to a close request; its message body is only the version number.
 */
namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed partial class UserFileStreamCloseResponse
    {

        internal static readonly int RequestVersion = -1127428273;

        public UserFileStreamCloseResponse()
        {
        }
    }
}
