/*
 * Connects the controller's virtual I/O to two InputOutputContainers: binary points as bool and
 * registers as double, each with an input and an output collection. Binary bulk access goes
 * through CoreVirtualIOHelper, which converts between bits and the controller's 16-bit word
 * arrays. Register bulk access calls the double array functions directly with the controller
 * handle. Error codes from every controller call are raised through ExceptionResolver. The name
 * indexer tries binary before register.
 */
using System;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Variables
{
    public class VirtualIO
    {
        private readonly Controller controller;
        private readonly InputOutputContainer<bool> binary;
        private readonly InputOutputContainer<double> register;

        internal VirtualIO(Controller c)
        {
            if (c == null)
            {
                throw new ArgumentNullException("c");
            }

            controller = c;

            // The counts are fixed values rather than queried from the controller. Each count
            // delegate serves both the input and the output side, so inputs and outputs have the
            // same size.
            VariableCountDelegate binaryCountDelegate = () => 0x800;
            VariableCountDelegate registerCountDelegate = () => 0x380;

            MultipleVariableGetDelegate<bool> multiBinaryInputGetDelegate = (startIndex, count) =>
            {
                return CoreVirtualIOHelper.ChunkBinaryRead(controller, Wrapper.AerIOVirtGetBinaryInputWordArray, startIndex, count);
            };
            // A binary write also needs the get function, because the helper reads the covering
            // words before merging in the new bits.
            MultipleVariableSetDelegate<bool> multiBinaryInputSetDelegate = (startIndex, newValues) =>
            {
                CoreVirtualIOHelper.ChunkBinaryWrite(controller, Wrapper.AerIOVirtGetBinaryInputWordArray, Wrapper.AerIOVirtSetBinaryInputWordArray, newValues, startIndex);
            };
            MultipleVariableGetDelegate<bool> multiBinaryOutputGetDelegate = (startIndex, count) =>
            {
                return CoreVirtualIOHelper.ChunkBinaryRead(controller, Wrapper.AerIOVirtGetBinaryOutputWordArray, startIndex, count);
            };

            MultipleVariableSetDelegate<bool> multiBinaryOutputSetDelegate = (startIndex, newValues) =>
            {
                CoreVirtualIOHelper.ChunkBinaryWrite(controller, Wrapper.AerIOVirtGetBinaryOutputWordArray, Wrapper.AerIOVirtSetBinaryOutputWordArray, newValues, startIndex);
            };

            MultipleVariableGetDelegate<double> multiRegInputGetDelegate = (startIndex, count) =>
            {
                // The buffer is sized by count and filled by the controller. When the call comes
                // through GetMultiple, the range has already been checked against the fixed count.
                var retVal = new double[count];
                ExceptionResolver.ResolveThrow(controller, Wrapper.AerIOVirtGetRegisterInputArray(controller.Handle.Value, startIndex, retVal, count));
                return retVal;
            };
            MultipleVariableSetDelegate<double> multiRegInputSetDelegate = (startIndex, newValues) =>
            {
                // The array length is passed as the count, so the whole array is written starting
                // at startIndex.
                ExceptionResolver.ResolveThrow(controller, Wrapper.AerIOVirtSetRegisterInputArray(controller.Handle.Value, startIndex, newValues, newValues.Length));
            };

            MultipleVariableGetDelegate<double> multiRegOutputGetDelegate = (startIndex, count) =>
            {
                var retVal = new double[count];
                ExceptionResolver.ResolveThrow(controller, Wrapper.AerIOVirtGetRegisterOutputArray(controller.Handle.Value, startIndex, retVal, count));
                return retVal;
            };

            MultipleVariableSetDelegate<double> multiRegOutputSetDelegate = (startIndex, newValues) =>
            {
                ExceptionResolver.ResolveThrow(controller, Wrapper.AerIOVirtSetRegisterOutputArray(controller.Handle.Value, startIndex, newValues, newValues.Length));
            };

            // The name formats let the number indexer build names such as "$BI[7]". Name lookup
            // also accepts those names without the "$".
            binary = new InputOutputContainer<bool>(
                controller,
                binaryCountDelegate,
                binaryCountDelegate,
                multiBinaryInputGetDelegate,
                multiBinaryOutputGetDelegate,
                multiBinaryInputSetDelegate,
                multiBinaryOutputSetDelegate,
                "$BI[{0}]",
                "$BO[{0}]",
                VariableContext.VirtualBinaryInput,
                VariableContext.VirtualBinaryOutput,
                VariableType.VirtualBinaryIO
                );

            register = new InputOutputContainer<double>(
                controller,
                registerCountDelegate,
                registerCountDelegate,
                multiRegInputGetDelegate,
                multiRegOutputGetDelegate,
                multiRegInputSetDelegate,
                multiRegOutputSetDelegate,
                "$RI[{0}]",
                "$RO[{0}]",
                VariableContext.VirtualRegisterInput,
                VariableContext.VirtualRegisterOutput,
                VariableType.VirtualRegisterIO);
        }

        /// <summary>
        /// A name that matches no binary point falls through to the registers, which return null
        /// when they do not know it either.
        /// </summary>
        public Variable this[String name]
        {
            get
            {
                if (name == null)
                {
                    throw new ArgumentNullException("name");
                }

                Variable v = binary[name];
                if (v != null)
                {
                    return v;
                }

                return register[name];
            }
        }

        public InputOutputContainer<bool> Binary
        {
            get
            {
                return binary;
            }
        }

        public InputOutputContainer<double> Register
        {
            get
            {
                return register;
            }
        }
    }
}
