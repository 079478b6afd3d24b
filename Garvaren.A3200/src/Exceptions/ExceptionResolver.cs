/*
 * Maps every ErrorCode to the exception type thrown for it, and builds and throws those
 * exceptions. The static constructor runs once: it scans A3200Exception and its subclasses for
 * CategoryAttribute into a tree of category names, then walks each error's category list from the
 * embedded XML resource down that tree, filling resolution and extraInfo. Resolve then
 * instantiates the mapped type through its internal constructor, and the ResolveThrow overloads
 * throw the result unless the code is NoError. Message and severity text come from the native
 * wrapper.
 */
namespace Garvaren.A3200.Exceptions
{
    using AeroBasic;
    using Properties;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using SystemDLLWrapper;

    internal static class ExceptionResolver
    {
        static ExceptionResolver()
        {
            resolution = new Dictionary<ErrorCode, Type>();
            extraInfo = new Dictionary<ErrorCode, XmlNode>();

            RootCategoryStorage categories = new RootCategoryStorage();
            foreach (Type t in System.Reflection.Assembly.GetExecutingAssembly().GetTypes())
            {
                // A3200Exception itself is included so that its empty-path attribute sets the root
                // type.
                if (t == typeof(A3200Exception) || t.IsSubclassOf(typeof(A3200Exception)))
                {
                    foreach (CategoryAttribute c in t.GetCustomAttributes(typeof(CategoryAttribute), false))
                    {
                        // An attribute carrying an ErrorCode bypasses the tree; if two types claim
                        // the same code, whichever is scanned last wins.
                        if (c.ErrorCode != null)
                            categories.ErrorCodeSpecific[c.ErrorCode.Value] = t;
                        else
                        {
                            // Walks or creates one tree node per name, skipping Root, and stores
                            // the type on the final node; for FileAccessFailureException the path
                            // IO, FileIO, AccessFailure ends three levels below the root.
                            ExceptionResolver.CategoryStorage temp = categories;
                            foreach (ExceptionCategory name in c.Names)
                            {
                                if (name != ExceptionCategory.Root)
                                {
                                    if (!temp.ContainsKey(name.ToString()))
                                        temp[name.ToString()] = new ExceptionResolver.CategoryStorage();
                                    temp = temp[name.ToString()];
                                }
                            }
                            temp.Exception = t;
                        }
                    }
                }
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Properties.InfoResources.errorCodesInfo);

            foreach (FieldInfo field in typeof(ErrorCode).GetFields(BindingFlags.Static | BindingFlags.Public))
            {
                ErrorCode errorCode = (ErrorCode)field.GetValue(null);
                XmlNode errorInfo = doc.SelectSingleNode("/descendant::error[@name='" + field.Name + "']");

                // A code without an XML node maps to the root type, even if an ErrorCode-specific
                // attribute exists, and gets no extraInfo entry, so Resolve later passes it a null
                // info.
                if (errorInfo == null)
                    resolution[(ErrorCode)field.GetValue(null)] = categories.Exception;
                else
                {
                    //look for exception category for errorCode
                    if (categories.ErrorCodeSpecific.ContainsKey(errorCode))
                        resolution[errorCode] = categories.ErrorCodeSpecific[errorCode];
                    else
                    {
                        //find exception category based on error category information
                        ExceptionResolver.CategoryStorage temp = categories;
                        Type exceptionType = categories.Exception;

                        // Keeps the deepest matching category that has a type and stops at the
                        // first unknown name: IO, FileIO, Unknown gives FileIOException, while IO,
                        // FileIO, AccessFailure gives FileAccessFailureException. Nodes created
                        // only as intermediate steps have no type, so the last typed ancestor is
                        // kept.
                        foreach (XmlNode category in errorInfo.SelectNodes("category"))
                        {
                            string subcategory = category.Attributes["name"].Value;
                            if (subcategory.Equals(ExceptionCategory.Root.ToString()))
                                continue;
                            else if (!temp.ContainsKey(subcategory))
                                break;
                            else
                            {
                                temp = temp[subcategory];
                                if (temp.Exception != null)
                                    exceptionType = temp.Exception;
                            }
                        }

                        resolution[errorCode] = exceptionType;
                    }

                    extraInfo[errorCode] = errorInfo;
                }
            }
        }

        public static void ThrowInvalidCallbackArguments(Controller controller)
        {
            ExceptionResolver.ResolveThrow(controller, new ErrorData(95, 18));
        }

        public static void ResolveThrow(ErrorData err)
        {
            string errorMessage = ExceptionResolver.GetErrorMessage(err);
            ExceptionResolver.ResolveThrow(err, errorMessage);
        }

        public static Exception Resolve(Controller controller, ErrorData err, string message)
        {
            ErrorCode errorCode = (ErrorCode)err.Code;

            if (errorCode == ErrorCode.NoError)
                return null;

            // The static constructor added an entry for every ErrorCode field, so this only fires
            // for integer codes that are not ErrorCode members.
            if (!resolution.ContainsKey(errorCode))
                throw new ArgumentOutOfRangeException("err", Resources.InvalidErrorInformation);
            else
            {
                XmlNode info;
                extraInfo.TryGetValue(errorCode, out info);

                // The target type must declare a non-public instance constructor matching one of
                // these argument lists, or CreateInstance throws MissingMethodException; the
                // overload is chosen only by whether a controller was supplied.
                if (controller == null)
                    return (Exception)Activator.CreateInstance(resolution[errorCode],
                        BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance,
                        null, new object[] { err, info, message }, null);
                else
                    return (Exception)Activator.CreateInstance(resolution[errorCode],
                        BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance,
                        null, new object[] { controller, err, info, message }, null);
            }
        }

        public static void ResolveThrow(ErrorData err, string message)
        {
            Exception e = ExceptionResolver.Resolve(null, err, message);
            if (e != null)
                throw e;
        }

        public static void ResolveThrow(Controller controller, ErrorData err)
        {
            string errorMessage = ExceptionResolver.GetErrorMessage(err);
            ExceptionResolver.ResolveThrow(controller, err, errorMessage);
        }

        public static void ResolveThrow(Controller controller, ErrorData err, string message)
        {
            Exception e = ExceptionResolver.Resolve(controller, err, message);
            if (e != null)
                throw e;
        }

        public static string GetErrorMessage(ErrorData errorData)
        {
            return ExceptionResolver.GetErrorMessage(errorData, null);
        }

        public static string GetErrorMessage(ErrorData errorData, string extendedErrorMessage)
        {
            StringBuilder message = new StringBuilder(512);
            // The native call writes into the builder up to its 512-character capacity, localized
            // by the current UI culture's LCID; extendedErrorMessage may be null.
            Wrapper.AerNewErrGetMessage(errorData, extendedErrorMessage, message, message.Capacity, CultureInfo.CurrentUICulture.LCID);
            return message.ToString();
        }

        public static ErrorData CreateErrorStructure(int code)
        {
            // Structures made here always carry location zero.
            return new ErrorData(code, 0);
        }

        public static ErrorData CreateErrorStructure(ErrorCode code)
        {
            return new ErrorData((int)code, 0);
        }

        public static ErrorCode GetErrorCode(ErrorData errorData)
        {
            return (ErrorCode)errorData.Code;
        }

        public static string GetCompilerErrorMessage(CompilerHandle compilerHandle, int errorNumber)
        {
            StringBuilder message = new StringBuilder(512);
            // The wrapper returns an ErrorData, so a failed lookup throws the resolved exception
            // instead of returning partial text.
            ExceptionResolver.ResolveThrow(Wrapper.AerCompilerErrGetText(compilerHandle.Value, errorNumber, message, message.Capacity));
            return message.ToString();
        }

        public static CompilerErrorType GetErrorKind(ErrorData errorCode)
        {
            // Casts the native severity value directly, with no range check against
            // CompilerErrorType.
            return (CompilerErrorType)Wrapper.AerErrGetSeverity(errorCode);
        }

        /// <summary>
        /// One node of the category tree: keys are child category names, and Exception is the type
        /// registered at this node, or null.
        /// </summary>
        private class CategoryStorage : Dictionary<string, ExceptionResolver.CategoryStorage>
        {
            public CategoryStorage() : base() { }

            public Type Exception
            {
                get { return this.excp; }
                set { this.excp = value; }
            }

            private Type excp;
        }

        /// <summary>
        /// The tree root, which also holds the per-code overrides from
        /// CategoryAttribute(ErrorCode).
        /// </summary>
        private class RootCategoryStorage : ExceptionResolver.CategoryStorage
        {
            public RootCategoryStorage() : base() { }

            public Dictionary<ErrorCode, Type> ErrorCodeSpecific
            {
                get { return this.errorCodeSpecific; }
            }

            private Dictionary<ErrorCode, Type> errorCodeSpecific = new Dictionary<ErrorCode, Type>();
        }

        /// <summary>
        /// Both maps are filled once in the static constructor and only read afterwards.
        /// </summary>
        private static Dictionary<ErrorCode, Type> resolution;
        private static Dictionary<ErrorCode, XmlNode> extraInfo;
    }
}
