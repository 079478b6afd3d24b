using System;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Communication;

namespace Garvaren.Ensemble.Status
{
    /// <summary>
    /// Information about a task error or fatal error.
    /// 
    /// Note: Details of the error can be found by searching the help file for the code.
    /// </summary>
    public class ErrorInformation
    {
        /// <summary>
        /// Constructs the object.
        /// </summary>
        /// <param name="info">Error information from the controller.</param>
        internal ErrorInformation(TaskErrorInfo info)
        {
            // A task code with no TaskError member formats as its number, so the help link then
            // points to a numeric page name.
            helpKey = ((TaskError)info.TaskErrorCode).ToString();
            description = info.TaskErrorString;
            // HelpFilePath must end in a path separator, because the sub-folder is appended
            // straight onto it.
            helpLink = Global.HelpFilePath + @"TaskErrors\" + helpKey + ".html";
            this.errorCode = info.TaskErrorCode;
        }
        internal ErrorInformation(FatalErrorInfo info)
        {
            // Unlike the task constructor, GetName returns null for an undefined fatal code, so
            // helpKey would be null and the link would end in just ".html".
            helpKey = System.Enum.GetName(typeof(FatalError), info.FatalErrorCode);
            description = info.FatalErrorString;
            helpLink = Global.HelpFilePath + @"FatalErrors\" + helpKey + ".html";
            this.errorCode = info.FatalErrorCode;
        }

        /// <summary>
        /// Description of the error.
        /// </summary>
        public override string ToString()
        {
            // The link is never empty after either constructor, so in practice the key is always
            // shown in front of the description.
            if (!string.IsNullOrEmpty(helpLink))
                return string.Format("{0}: {1}", helpKey, description);
            return description;
        }

        /// <summary>
        /// Description of the error.
        /// </summary>
        public string Description { get { return description; } }
        private readonly string description;

        /// <summary>
        /// Help key in the help file.
        /// </summary>
        public string HelpKey { get { return helpKey; } }
        private readonly string helpKey;

        /// <summary>
        /// Link to the help file in an HTML format.
        /// </summary>
        public string HelpLink { get { return helpLink; } }
        private readonly string helpLink;

        /// <summary>
        /// Error code.
        /// </summary>
        public int ErrorCode { get { return errorCode; } }

        /// <summary>
        /// The raw controller code, kept even when it has no matching TaskError or FatalError name.
        /// </summary>
        private readonly int errorCode;
    }
}
