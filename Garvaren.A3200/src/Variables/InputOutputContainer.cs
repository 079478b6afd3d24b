/*
 * Pairs an input VariableCollection with an output VariableCollection of the same value type. Both
 * are built with no task, and each side gets its own count, bulk get and set delegates, index name
 * format and context. The name indexer looks in the inputs first and falls back to the outputs,
 * returning null when neither knows the name. Null constructor arguments are rejected by the
 * VariableCollection constructor, not here.
 */
using System;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Variables
{
    public class InputOutputContainer<TType>
    {
        private readonly VariableCollection<TType> inputs;
        private readonly VariableCollection<TType> outputs;

        internal InputOutputContainer(
            Controller controller,
            VariableCountDelegate inputCount,
            VariableCountDelegate outputCount,
            MultipleVariableGetDelegate<TType> inputMultipleGetDelegate,
            MultipleVariableGetDelegate<TType> outputMultipleGetDelegate,
            MultipleVariableSetDelegate<TType> inputMultipleSetDelegate,
            MultipleVariableSetDelegate<TType> outputMultipleSetDelegate,
            String inputNameFormat,
            String outputNameFormat,
            VariableContext inputContext,
            VariableContext outputContext,
            VariableType type)
        {
            // The task argument is null, so lookups in both collections are not limited to a task.
            inputs = new VariableCollection<TType>(controller, inputCount, inputMultipleGetDelegate, inputMultipleSetDelegate, inputNameFormat, null, inputContext, type);
            outputs = new VariableCollection<TType>(controller, outputCount, outputMultipleGetDelegate, outputMultipleSetDelegate, outputNameFormat, null, outputContext, type);
        }

        public TypedVariable<TType> this[String name]
        {
            get
            {
                if (name == null)
                {
                    throw new ArgumentNullException("name");
                }

                // A name that exists on both sides resolves to the input.
                TypedVariable<TType> val = inputs[name];
                if (val == null)
                {
                    val = outputs[name];
                }

                return val;
            }
        }

        public VariableCollection<TType> Inputs
        {
            get
            {
                return inputs;
            }
        }

        public VariableCollection<TType> Outputs
        {
            get
            {
                return outputs;
            }
        }
    }
}
