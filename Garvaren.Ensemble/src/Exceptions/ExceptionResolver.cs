using System;
using System.Collections.Generic;
using System.Linq;
using Garvaren.Ensemble.Core;
using System.Reflection;
using System.Xml;
using Garvaren.Ensemble.Properties;

namespace Garvaren.Ensemble.Exceptions
{
    /// <summary>
    /// Custom attribute for categorizing EnsembleExceptions
    /// </summary>
    [AttributeUsage(AttributeTargets.Class|AttributeTargets.Field)]    
    internal class CategoryAttribute : Attribute
    {
        /// <summary>
        /// Set only by the array constructor. The error-code constructor leaves it null.
        /// </summary>
        private ExceptionCategory[] names;
        /// <summary>
        /// A value here means the exception is tied to one exact code. The resolver then ignores
        /// Names, so those two uses never mix.
        /// </summary>
        private ErrorCode? errorCode;

        /// <summary>
        /// Constructor for category name
        /// </summary>
        /// <param name="data">Exception categories that are associated with the exception</param>
        public CategoryAttribute(params ExceptionCategory[] data)
        {
            this.names = data;
        }

        /// <summary>
        /// Constructor for error code
        /// </summary>
        /// <param name="errorCode">Error Code associated with the exception</param>
        public CategoryAttribute(ErrorCode errorCode)
        {
            this.errorCode = errorCode;
        }

        /// <summary>
        /// Gets exceptions categories.
        /// </summary>
        public ExceptionCategory[] Names { get { return this.names; } }

        /// <summary>
        /// Gets the error code associated with the particular exception
        /// </summary>
        public ErrorCode? ErrorCode { get { return this.errorCode; } }
    }

    /// <summary>
    /// Maps error codes to the exception types that represent them.
    /// </summary>
    internal static class ExceptionResolver
    {
        private static Dictionary<ErrorCode, Type> resolution;
        private static Dictionary<ErrorCode, XmlNode> extraInfo;

        /// <summary>
        /// Runs once per AppDomain. Any exception here, such as a bad resource XML, becomes a
        /// TypeInitializationException on every later use of the class.
        /// </summary>
        static ExceptionResolver()
        {
            resolution = new Dictionary<ErrorCode, Type>();
            extraInfo = new Dictionary<ErrorCode, XmlNode>();
            RootCategoryStorage root = new RootCategoryStorage();

            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                // Only EnsembleException and its subclasses are considered. CategoryAttribute on
                // any other type is ignored.
                if (type != typeof(EnsembleException) && !type.IsSubclassOf(typeof(EnsembleException)))
                    continue;

                foreach (CategoryAttribute attribute in type.GetCustomAttributes(typeof(CategoryAttribute), false))
                {
                    if (attribute.ErrorCode.HasValue)
                    {
                        // If two types claim the same code, the last one found wins. GetTypes
                        // order is not guaranteed.
                        root.ErrorCodeSpecific[attribute.ErrorCode.Value] = type;
                        continue;
                    }

                    // Walks or builds the category path one level at a time. Root entries are
                    // skipped because the root node already stands for Root.
                    CategoryStorage storage = root;
                    foreach (ExceptionCategory category in attribute.Names)
                    {
                        if (category == ExceptionCategory.Root)
                            continue;
                        string categoryName = category.ToString();
                        if (!storage.ContainsKey(categoryName))
                            storage[categoryName] = new CategoryStorage();
                        storage = storage[categoryName];
                    }
                    // The type sits on the deepest node of its path. If two types share a path,
                    // the later one replaces the earlier.
                    storage.Exception = type;
                }
            }

            XmlDocument errorCodesInfo = new XmlDocument();
            // The embedded error list decides which category path each ErrorCode follows.
            errorCodesInfo.LoadXml(Resources.errorCodesInfo);
            foreach (FieldInfo field in typeof(ErrorCode).GetFields(BindingFlags.Static | BindingFlags.Public))
            {
                ErrorCode code = (ErrorCode)field.GetValue(null);
                // The lookup uses the enum field name. A field with no XML entry goes to the root
                // exception and gets no extraInfo entry, so the ResolveThrow overloads fail with a
                // KeyNotFoundException for it.
                XmlNode errorNode = errorCodesInfo.SelectSingleNode("/descendant::error[@name='" + field.Name + "']");
                if (errorNode == null)
                {
                    // This is null if no EnsembleException type has a root-only category.
                    resolution[code] = root.Exception;
                    continue;
                }

                // An exact per-code mapping takes precedence over the category tree.
                if (root.ErrorCodeSpecific.ContainsKey(code))
                {
                    resolution[code] = root.ErrorCodeSpecific[code];
                }
                else
                {
                    CategoryStorage storage = root;
                    // The search falls back to the type of the deepest category that matched, so
                    // an unknown sub-category still resolves to its nearest mapped ancestor.
                    Type exceptionType = root.Exception;
                    foreach (XmlNode categoryNode in errorNode.SelectNodes("category"))
                    {
                        string categoryName = categoryNode.Attributes["name"].Value;
                        if (categoryName.Equals(ExceptionCategory.Root.ToString()))
                            continue;
                        if (!storage.ContainsKey(categoryName))
                            break;
                        storage = storage[categoryName];
                        if (storage.Exception != null)
                            exceptionType = storage.Exception;
                    }
                    resolution[code] = exceptionType;
                }
                extraInfo[code] = errorNode;
            }
        }

        /// <summary>
        /// Throws the exception that matches the error code, if there is an error.
        /// </summary>
        /// <param name="err">The error code.</param>
        /// <param name="message">The error message.</param>
        public static void ResolveThrow(ErrorCode err, string message)
        {
            // NoError is the only code that returns without throwing.
            if (err == ErrorCode.NoError)
                return;

            if (!resolution.ContainsKey(err))
                throw new ArgumentOutOfRangeException("err", Resources.InvalidErrorInformation);

            // The matched type needs a non-public constructor taking (ErrorCode, XmlNode, string),
            // or Activator throws MissingMethodException.
            throw (Exception)Activator.CreateInstance(resolution[err],
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.CreateInstance,
                null, new object[] { err, extraInfo[err], message }, null);
        }

        /// <summary>
        /// Throws the exception that matches the error code for a controller, if there is an error.
        /// Communication failures disconnect the controller.
        /// </summary>
        /// <param name="controller">The controller the error came from.</param>
        /// <param name="err">The error code.</param>
        /// <param name="message">The error message.</param>
        public static void ResolveThrow(Controller controller, ErrorCode err, string message)
        {
            if (err == ErrorCode.NoError)
                return;

            // A controller number of int.MinValue is taken to mean already disconnected. That
            // check runs before the code is looked up.
            if (controller.Number == int.MinValue)
                throw new DisconnectedException(controller);

            if (!resolution.ContainsKey(err))
                throw new ArgumentOutOfRangeException("err", Resources.InvalidErrorInformation);

            // These communication errors disconnect the controller first, so the thrown exception
            // reports an already disconnected controller.
            if (err == ErrorCode.ReceiveHeaderMismatch || err == ErrorCode.ReceiveTimeout ||
                err == ErrorCode.PCDeviceFailure || err == ErrorCode.SendTimeout)
                controller.Disconnect(true);

            // This overload needs a non-public constructor taking (Controller, ErrorCode, XmlNode,
            // string).
            throw (Exception)Activator.CreateInstance(resolution[err],
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.CreateInstance,
                null, new object[] { controller, err, extraInfo[err], message }, null);
        }

        /// <summary>
        /// Creates the error structure for an error code.
        /// </summary>
        /// <param name="err">The error code.</param>
        /// <returns>The error code.</returns>
        public static ErrorCode CreateErrorStructure(ErrorCode err)
        {
            return err;
        }

        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        /// <returns>The error code.</returns>
        public static ErrorCode GetErrorCode(ErrorCode errorCode)
        {
            return errorCode;
        }

        /// <summary>
        /// A tree node: the keys are category names, and Exception is the type mapped at this
        /// level, or null.
        /// </summary>
        private class CategoryStorage : Dictionary<string, CategoryStorage>
        {
            private Type excp;

            public Type Exception
            {
                get { return excp; }
                set { excp = value; }
            }
        }

        /// <summary>
        /// The root also holds the exact per-code mappings, which take precedence over tree
        /// lookups.
        /// </summary>
        private class RootCategoryStorage : CategoryStorage
        {
            public Dictionary<ErrorCode, Type> ErrorCodeSpecific { get { return errorCodeSpecific; } }
            private Dictionary<ErrorCode, Type> errorCodeSpecific = new Dictionary<ErrorCode, Type>();
        }
    }
}
