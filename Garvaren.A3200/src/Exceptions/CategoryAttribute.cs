/*
 * Marks an exception class with either a category path, such as IO then FileIO, or one specific
 * ErrorCode; ExceptionResolver reads these marks to decide which class each code becomes.
 */
namespace Garvaren.A3200.Exceptions
{
    using System;
    using Garvaren.A3200.SystemDLLWrapper;

    [System.AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
    internal class CategoryAttribute : Attribute
    {
        public CategoryAttribute(params ExceptionCategory[] data)
        {
            this.names = data;
        }

        public CategoryAttribute(ErrorCode errorCode)
        {
            this.errorCode = errorCode;
        }

        public ExceptionCategory[] Names
        {
            get { return this.names; }
        }

        public ErrorCode? ErrorCode
        {
            get { return this.errorCode; }
        }

        private ExceptionCategory[] names;
        /// <summary>
        /// Stays null when the category-path constructor was used, which is how the resolver tells
        /// the two forms apart.
        /// </summary>
        private ErrorCode? errorCode;
    }
}
