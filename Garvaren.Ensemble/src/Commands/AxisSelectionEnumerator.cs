/*
 * Turns an axis selection given as masks, axis numbers or axis names into an ordered array of axis
 * numbers plus one combined mask. Each public constructor fills axisNumbers, then GenerateAxisMask
 * builds the mask from it and rejects axes the controller lacks. The indexer and Count read the
 * numbers in selection order.
 */
namespace Garvaren.Ensemble.Commands
{
    using Garvaren.Ensemble.Information;
    using System;
    using System.Collections.Generic;

    internal class AxisSelectionEnumerator
    {
        /// <summary>
        /// Masks give ascending bit order, mask by mask, so one axis in two masks appears twice
        /// here.
        /// </summary>
        private int[] axisNumbers;
        private readonly AxisMask mask;
        private readonly string argumentName;

        public AxisSelectionEnumerator(Controller controller, AxisMask axes, string argumentName)
            : this(controller, new AxisMask[]{axes}, argumentName)
        {
        }

        public AxisSelectionEnumerator(Controller controller, AxisMask[] axisMasks, string argumentName)
            :this(argumentName)
        {
            List<int> bits = new List<int>();
            int bitIndex;
            foreach (AxisMask axisMask in axisMasks)
            {
                // Only bits 0 to 9 are scanned and higher bits are dropped, so a mask of 0x5
                // yields axes 0 and 2.
                for(bitIndex = 0; bitIndex < 10; ++bitIndex)
                {
                    if((((1 << bitIndex) & (int)axisMask) != 0))
                    {
                       bits.Add(bitIndex);
                    }
                }
            }

            axisNumbers = bits.ToArray();
            // This must follow the assignment above, because GenerateAxisMask reads axisNumbers.
            mask = GenerateAxisMask(controller);
        }

        public AxisSelectionEnumerator(Controller controller, int[] axisNumbers, string argumentName)
            :this(argumentName)
        {
            // The caller's array reference is kept, so later changes to it show in the indexer but
            // not in Mask.
            this.axisNumbers = axisNumbers;
            mask = GenerateAxisMask(controller);
        }

        public AxisSelectionEnumerator(Controller controller, string[] axisNames, string argumentName)
            :this(argumentName)
        {
            int[] numbers = new int[axisNames.Length];
            for(int index = 0; index < axisNames.Length; ++index)
            {
                // A null lookup result marks an unknown name, which is reported with that name.
                if (controller.Information.Axes[axisNames[index]] == null)
                {
                    throw new ArgumentException(string.Format(Properties.Resources.UnknownAxisName, axisNames[index]), argumentName);
                }

                numbers[index] = controller.Information.Axes[axisNames[index]].Number;
            }

            this.axisNumbers = numbers;
            this.mask = GenerateAxisMask(controller);
        }

        /// <summary>
        /// Chained first, so argumentName is set before GenerateAxisMask can use it in an
        /// exception.
        /// </summary>
        private AxisSelectionEnumerator(string argumentName)
        {
            this.argumentName = argumentName;
        }

        public int this[int selectionIndex]
        {
            get
            {
                return axisNumbers[selectionIndex];
            }
        }

        public int Count
        {
            get { return axisNumbers.Length; }
        }

        public AxisMask Mask
        {
            get { return mask; }
        }

        public string ArgumentName
        {
            get { return argumentName; }
        }

        private AxisMask GenerateAxisMask(Controller controller)
        {
            int mask = 0;
            foreach (int axisNumber in axisNumbers)
            {
                // For axes 0 and 2 this gives 5. Duplicate axes collapse here but still count in
                // Count.
                mask  |= 1 << axisNumber;
            }

            // This is a subset test. With a controller mask of 0x3 and a selection of 5, the
            // result is 1, which differs from 5, so it throws.
            if (((int)controller.Information.Axes.Mask & mask) != mask)
            {
                throw new ArgumentException(Properties.Resources.AxesLimitedToController, argumentName);
            }

            return (AxisMask)mask;
        }
    }
}
