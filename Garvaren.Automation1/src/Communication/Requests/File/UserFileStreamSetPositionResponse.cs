/*
 * Holds the reply to a set-position request; its message body is only the version number.
 */
namespace Garvaren.Automation1.Communication.Requests.File
{
    public sealed partial class UserFileStreamSetPositionResponse
    {

        internal static readonly int RequestVersion = -1573728936;

        public UserFileStreamSetPositionResponse()
        {
        }
    }
}
