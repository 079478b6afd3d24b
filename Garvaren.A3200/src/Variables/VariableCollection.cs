/*
 * Exposes controller variables of one type and context as a named, countable collection. Single
 * variables are looked up through CoreVariableHelper, either by name or by number through the
 * index name format. GetMultiple and SetMultiple check the range and then pass it to the bulk
 * delegates. Count calls the count delegate on every use, and enumeration resolves every variable
 * before returning.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Garvaren.Common.Collections;

namespace Garvaren.A3200.Variables
{
    public class VariableCollection<TType> : INamedConstantCollection<TypedVariable<TType>, String>
    {
        private readonly Controller controller;
        private readonly VariableCountDelegate countDelegate;
        private readonly MultipleVariableSetDelegate<TType> multipleSetDelegate;
        private readonly MultipleVariableGetDelegate<TType> multipleGetDelegate;
        private readonly String indexNameFormat;
        private readonly TaskId? task;
        private readonly VariableContext context;
        private readonly VariableType type;

        internal VariableCollection(Controller controller,
            VariableCountDelegate countDelegate,
            MultipleVariableGetDelegate<TType> multipleGetDelegate,
            MultipleVariableSetDelegate<TType> multipleSetDelegate,
            String indexNameFormat,
            TaskId? task,
            VariableContext context,
            VariableType type)
        {
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            if (countDelegate == null)
            {
                throw new ArgumentNullException("countDelegate");
            }

            if (multipleGetDelegate == null)
            {
                throw new ArgumentNullException("multipleGetDelegate");
            }

            if (multipleSetDelegate == null)
            {
                throw new ArgumentNullException("multipleSetDelegate");
            }

            if (indexNameFormat == null)
            {
                throw new ArgumentNullException("indexNameFormat");
            }

            this.controller = controller;
            this.countDelegate = countDelegate;
            this.multipleGetDelegate = multipleGetDelegate;
            this.multipleSetDelegate = multipleSetDelegate;
            this.indexNameFormat = indexNameFormat;
            this.task = task;
            this.context = context;
            this.type = type;
        }

        public TypedVariable<TType> this[string name]
        {
            get
            {
                if (name == null)
                {
                    throw new ArgumentNullException("name");
                }

                // The lookup is limited to this collection's context, type and optional task. The
                // result is cast to TypedVariable<TType>, which throws if the helper returns a
                // different variable class.
                TypedVariable<TType> retVal = (TypedVariable<TType>)CoreVariableHelper.GetVariableFromNameLimitToContextType(controller, name, context, type, task);

                // A name given without the leading "$" is retried with it, so "BI[3]" also finds
                // "$BI[3]". The ordinal comparison checks the prefix without culture rules.
                if (retVal == null && !name.StartsWith("$", StringComparison.Ordinal))
                {
                    retVal = (TypedVariable<TType>)CoreVariableHelper.GetVariableFromNameLimitToContextType(controller, "$" + name, context, type, task);
                }

                return retVal;
            }
        }

        /// <summary>
        /// The number is turned into a name through the format; for example "$BI[{0}]" and 5 give
        /// "$BI[5]". A negative number and a name that resolves to nothing both throw
        /// IndexOutOfRangeException. Count is not consulted.
        /// </summary>
        public TypedVariable<TType> this[int number]
        {
            get
            {
                if (number < 0)
                {
                    throw new IndexOutOfRangeException();
                }

                var v = CoreVariableHelper.GetVariableFromNameLimitToContextType(controller, String.Format(indexNameFormat, number), context, type, task);
                if (v == null)
                {
                    throw new IndexOutOfRangeException();
                }

                return (TypedVariable<TType>)v;
            }
        }

        public int Count
        {
            get
            {
                return countDelegate();
            }
        }

        /// <summary>
        /// Capacity simply returns Count, so reading it also calls the count delegate.
        /// </summary>
        public int Capacity
        {
            get
            {
                return Count;
            }
        }

        public TType[] GetMultiple(int startIndex, int count)
        {
            if (startIndex < 0)
            {
                throw new ArgumentOutOfRangeException("startIndex");
            }

            // Example: with Count 2048, a start of 2040 and a count of 8 reach exactly 2048 and
            // pass, while a count of 9 throws.
            if ((startIndex + count) > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            return multipleGetDelegate(startIndex, count);
        }

        public void SetMultiple(int startIndex, TType[] newValues)
        {
            if (newValues == null)
            {
                throw new ArgumentNullException("newValues");
            }

            if (startIndex < 0)
            {
                throw new ArgumentOutOfRangeException("startIndex");
            }

            // This is the same bound as in GetMultiple, with the array length used as the count.
            if ((startIndex + newValues.Length) > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            multipleSetDelegate(startIndex, newValues);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Count is read once, and each index is then resolved through the number indexer into a
        /// list before enumeration starts. An index that fails to resolve therefore throws here,
        /// not partway through a loop.
        /// </summary>
        public IEnumerator<TypedVariable<TType>> GetEnumerator()
        {
            var ret = new List<TypedVariable<TType>>();
            for (int i = 0, count = Count; i < count; ++i)
            {
                ret.Add(this[i]);
            }

            return ret.GetEnumerator();
        }
    }
}
