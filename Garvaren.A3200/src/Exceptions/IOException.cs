/*
 * Sits one level below the root under IO and receives codes whose deepest typed match is IO; both
 * constructors just forward to A3200Exception.
 */
namespace Garvaren.A3200.Exceptions
{
    using System.Xml;
    using SystemDLLWrapper;

    [Category(new ExceptionCategory[]{ SystemDLLWrapper.ExceptionCategory.IO })]
    public class IOException : A3200Exception
    {
        internal IOException(ErrorData err, XmlNode info, string message)
            : base(err, info, message)
        { }

        internal IOException(Controller controller, ErrorData err, XmlNode info, string message)
            : base(controller, err, info, message)
        { }
    }
}
