/*
 * Is the type chosen for errors whose XML categories run IO, FileIO, AccessFailure; its two
 * internal constructors only forward to FileIOException and exist because the resolver calls them
 * by reflection.
 */
namespace Garvaren.A3200.Exceptions
{
    using System.Xml;
    using SystemDLLWrapper;

    [Category(new ExceptionCategory[] 
    { 
        ExceptionCategory.IO, 
        ExceptionCategory.FileIO, 
        ExceptionCategory.AccessFailure 
    })]
    public class FileAccessFailureException : FileIOException
    {
        internal FileAccessFailureException(ErrorData err, XmlNode info, string message)
            : base(err, info, message)
        { }

        internal FileAccessFailureException(Controller controller, ErrorData err, XmlNode info, string message)
            : base(controller, err, info, message)
        { }
    }
}
