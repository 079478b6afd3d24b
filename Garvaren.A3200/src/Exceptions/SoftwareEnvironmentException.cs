/*
 * Registers the SoftwareEnvironment category directly under the root, so codes whose first
 * non-Root category is SoftwareEnvironment resolve here; both internal constructors forward
 * unchanged for reflective creation by ExceptionResolver.
 */
namespace Garvaren.A3200.Exceptions
{
    using System.Xml;
    using SystemDLLWrapper;

    [Category(new ExceptionCategory[]{ ExceptionCategory.SoftwareEnvironment })]
    public class SoftwareEnvironmentException : A3200Exception
    {
        internal SoftwareEnvironmentException(ErrorData err, XmlNode info, string message)
            : base(err, info, message)
        { }

        internal SoftwareEnvironmentException(Controller controller, ErrorData err, XmlNode info, string message)
            : base(controller, err, info, message)
        { }
    }
}
