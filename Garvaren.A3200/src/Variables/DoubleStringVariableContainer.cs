/*
 * Groups a collection of double variables with a collection of string variables. Both share a
 * controller, an optional task and a context, but each has its own count, index name format and
 * bulk get/set delegates. The constructor rejects null for every reference argument except task,
 * which is nullable, and only then builds the two collections. The name indexer searches the
 * doubles first and falls back to the strings, so a name known to both resolves to the double
 * variable.
 */
using System;

namespace Garvaren.A3200.Variables
{
    public class DoubleStringVariableContainer
    {
        private readonly VariableCollection<double> doubleVariables;
        private readonly VariableCollection<string> stringVariables;

        internal DoubleStringVariableContainer(Controller controller,
            VariableCountDelegate doubleCountDelegate,
            VariableCountDelegate stringCountDelegate, 
            String doubleIndexNameFormat, 
            String stringIndexNameFormat, 
            TaskId? task, 
            VariableContext context,
            MultipleVariableGetDelegate<double> doubleMultipleGetDelegate,
            MultipleVariableSetDelegate<double> doubleMultipleSetDelegate,
            MultipleVariableGetDelegate<string> stringMultipleGetDelegate,
            MultipleVariableSetDelegate<string> stringMultipleSetDelegate)
        {
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            if (doubleCountDelegate == null)
            {
                throw new ArgumentNullException("doubleCountDelegate");
            }

            if (stringCountDelegate == null)
            {
                throw new ArgumentNullException("stringCountDelegate");
            }

            if (doubleIndexNameFormat == null)
            {
                throw new ArgumentNullException("doubleIndexNameFormat");
            }

            if (stringIndexNameFormat == null)
            {
                throw new ArgumentNullException("stringIndexNameFormat");
            }

            if (doubleMultipleGetDelegate == null)
            {
                throw new ArgumentNullException("doubleMultipleGetDelegate");
            }

            if (doubleMultipleSetDelegate == null)
            {
                throw new ArgumentNullException("doubleMultipleSetDelegate");
            }

            if (stringMultipleGetDelegate == null)
            {
                throw new ArgumentNullException("stringMultipleGetDelegate");
            }

            if (stringMultipleSetDelegate == null)
            {
                throw new ArgumentNullException("stringMultipleSetDelegate");
            }

            // Each collection keeps its own delegates and name format, so the double and string
            // sides can be counted and bulk-read independently.
            doubleVariables = new VariableCollection<double>(controller, doubleCountDelegate, doubleMultipleGetDelegate, doubleMultipleSetDelegate, doubleIndexNameFormat, task, context, VariableType.Double);
            stringVariables = new VariableCollection<string>(controller, stringCountDelegate, stringMultipleGetDelegate, stringMultipleSetDelegate, stringIndexNameFormat, task, context, VariableType.String);
        }

        public VariableCollection<double> Doubles
        {
            get
            {
                return doubleVariables;
            }
        }

        public VariableCollection<string> Strings
        {
            get
            {
                return stringVariables;
            }
        }

        /// <summary>
        /// A null name throws before any lookup. When neither collection knows the name, the result
        /// is null rather than an exception.
        /// </summary>
        virtual public Variable this[String name]
        {
            get
            {
                if (name == null)
                {
                    throw new ArgumentNullException("name");
                }

                Variable var = doubleVariables[name];
                if (var != null)
                {
                    return var;
                }

                // The string lookup runs only after the double lookup returned null.
                var = stringVariables[name];
                return var;
            }
        }
    }
}
