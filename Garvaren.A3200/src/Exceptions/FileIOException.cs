/*
 * Receives codes whose category path reaches IO then FileIO with no deeper typed match, forwarding
 * both reflective constructors to IOException unchanged.
 */
namespace Garvaren.A3200.Exceptions
{
    using System.Xml;
    using SystemDLLWrapper;

    [Category(new ExceptionCategory[] { SystemDLLWrapper.ExceptionCategory.IO, SystemDLLWrapper.ExceptionCategory.FileIO })]
    public class FileIOException : IOException
    {
        internal FileIOException(ErrorData err, XmlNode info, string message)
            : base(err, info, message)
        { }

        internal FileIOException(Controller controller, ErrorData err, XmlNode info, string message)
            : base(controller, err, info, message)
        { }
    }
}
