/*
 * Serves as the base exception for errors reported as an ErrorData code and location pair.
 * ExceptionResolver picks the concrete subclass and invokes one of the two internal constructors
 * by reflection, passing the XML description it holds for that code. init reads that description
 * to set HelpLink and Criticality, and the static Parse methods turn raw integers into a resolved
 * exception.
 */
namespace Garvaren.A3200.Exceptions
{
    using System;
    using System.Xml;
    using SystemDLLWrapper;

    /// <summary>
    /// With an empty category list this attribute puts the class at the root of the resolver's
    /// category tree, so it is the fallback type for codes whose categories match nothing deeper.
    /// </summary>
    [Category(new ExceptionCategory[]{})]
    public class A3200Exception : Garvaren.Common.GarvarenException
    {
        internal A3200Exception(ErrorData err, XmlNode info, string message) : base(message)
        {
            init(err, info);
        }

        internal A3200Exception(Controller controller, ErrorData err, XmlNode info, string message) : base(message)
        {
            this.controller = controller;
            init(err, info);
        }

        private void init(ErrorData err, XmlNode info)
        {
            Source = String.Format("{0} .NET Library", "A3200");
            this.err = err;

            if (info != null)
            {
                if (info["doc"] != null && info["doc"]["summary"] != null)
                {
                    // The help link is set only when the description has a doc/summary element,
                    // and any failure while building the path is swallowed so construction still
                    // succeeds.
                    try { this.HelpLink = Global.HelpFilePath + "Errors\\" + ExceptionResolver.GetErrorCode(err).ToString() + ".html"; }
                    catch { }
                }

                if (info["criticality"] != null && info["criticality"].Attributes["value"] != null)
                {
                    try
                    {
                        // If the attribute text is not a Criticality member name, the field keeps
                        // its default enum value.
                        this.criticality = (Criticality)Enum.Parse(typeof(Criticality), info["criticality"].Attributes["value"].Value);
                    }
                    catch (ArgumentException) { }
                }
            }
        }

        internal ErrorData ErrorCode
        {
            get { return this.err; }
        }

        internal Controller Controller
        {
            get { return this.controller; }
            set { this.controller = value; }
        }

        public Criticality Criticality
        {
            get { return this.criticality; }
        }

        public string HelpKey
        {
            get { return ExceptionResolver.GetErrorCode(this.err).ToString(); }
        }

        public static A3200Exception Parse(int errorCode, int errorLocation)
        {
            return A3200Exception.Parse(null, errorCode, errorLocation);
        }

        public static A3200Exception Parse(Controller controller, int errorCode, int errorLocation)
        {
            ErrorData errorData = new ErrorData(errorCode, errorLocation);
            // Returns null for NoError, because Resolve returns null for that code; a code outside
            // ErrorCode makes Resolve throw ArgumentOutOfRangeException.
            return ExceptionResolver.Resolve(controller, errorData, ExceptionResolver.GetErrorMessage(errorData)) as A3200Exception;
        }

        private ErrorData err;
        private Controller controller;
        private Criticality criticality;
    }
}
