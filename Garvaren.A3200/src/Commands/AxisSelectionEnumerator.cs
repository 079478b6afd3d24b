/*
 * Turns an axis selection, given as masks, axis numbers or axis names, into an ordered list of
 * axis numbers and one combined bit mask. It also checks that every selected axis exists on the
 * controller. Each public constructor first runs the private one to store the argument name. It
 * then fills axisNumbers and only after that calls GenerateAxisMask, which reads that array, so
 * the array must be set first. The indexer and Count expose the number list in selection order.
 * ArgumentName is also the parameter name reported in every ArgumentException thrown here.
 */
namespace Garvaren.A3200.Commands
{
    using System;
    using System.Collections.Generic;

    using Garvaren.A3200.Information;
    using Garvaren.A3200.Properties;

    /// <summary>
    /// Class used to enumerate through a selection of axis numbers and convert them to a mask.
    /// </summary>
    internal class AxisSelectionEnumerator
    {
        #region Fields

        /// <summary>
        /// Selected axis numbers in selection order; duplicates stay as given, so Count can exceed
        /// the number of bits set in the mask.
        /// </summary>
        private int[] axisNumbers;

        /// <summary>
        /// Bitwise OR of 1 &lt;&lt; n over every selected number, so duplicate numbers collapse
        /// into one bit.
        /// </summary>
        private readonly AxisMask mask;

        private readonly string argumentName;

        #endregion

        #region Constructors

        public AxisSelectionEnumerator(Controller controller, AxisMask axes, string argumentName)
            : this(controller, new AxisMask[] { axes }, argumentName)
        {
        }

        /// <summary>
        /// Expands each mask into its set bit positions, lowest first and mask by mask; for
        /// example, a mask value of 0b101 yields axes 0 and 2, and a bit set in two masks is added
        /// twice.
        /// </summary>
        public AxisSelectionEnumerator(Controller controller, AxisMask[] axisMasks, string argumentName)
            : this(argumentName)
        {
            List<int> tempAxisNumbers = new List<int>();
            foreach (AxisMask axisMask in axisMasks)
            {
                for (int i = 0; i < 32; i++)
                {
                    if ((1 << i & (int)axisMask) != 0)
                    {
                        tempAxisNumbers.Add(i);
                    }
                }
            }
            axisNumbers = tempAxisNumbers.ToArray();
            mask = this.GenerateAxisMask(controller);
        }

        /// <summary>
        /// The caller's array reference is kept, so later changes to it show through the indexer
        /// but not through the mask already built.
        /// </summary>
        public AxisSelectionEnumerator(Controller controller, int[] axisNumbers, string argumentName)
            : this(argumentName)
        {
            this.axisNumbers = axisNumbers;
            mask = this.GenerateAxisMask(controller);
        }

        /// <summary>
        /// Each name is resolved to its axis number; an unknown name throws ArgumentException
        /// before any mask is built.
        /// </summary>
        public AxisSelectionEnumerator(Controller controller, string[] axisNames, string argumentName)
            : this(argumentName)
        {
            int[] axisNumberTable = new int[axisNames.Length];
            for (int i = 0; i < axisNames.Length; i++)
            {
                if (controller.Information.Axes[axisNames[i]] == null)
                {
                    throw new ArgumentException(string.Format(Resources.UnknownAxisName, axisNames[i]), argumentName);
                }

                axisNumberTable[i] = controller.Information.Axes[axisNames[i]].Number;
            }

            axisNumbers = axisNumberTable;
            mask = this.GenerateAxisMask(controller);
        }

        private AxisSelectionEnumerator(string argumentName)
        {
            this.argumentName = argumentName;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets one parameter from the axis enumerator.
        /// </summary>
        /// <param name="selectionIndex">Index to retrieve.</param>
        /// <returns>Axis at a particular selection index.</returns>
        public int this[int selectionIndex]
        {
            get { return this.axisNumbers[selectionIndex]; }
        }

        /// <summary>
        /// Returns the count of parameters in the axis enumerator.
        /// </summary>
        public int Count
        {
            get { return this.axisNumbers.Length; }
        }

        /// <summary>
        /// Retrieves the corresponding <see cref="AxisMask"/>.
        /// </summary>
        public AxisMask Mask
        {
            get { return this.mask; }
        }

        /// <summary>
        /// Gets the name of the argument.
        /// </summary>
        public string ArgumentName
        {
            get { return this.argumentName; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Example: numbers {1, 3} give 0b1010 = 10; with a controller axis mask of 0b0111, 10
        /// &amp; 7 = 2, which is not 10, so the check throws.
        /// </summary>
        private AxisMask GenerateAxisMask(Controller controller)
        {
            int wholeMask = 0;
            foreach (int axisNumber in this.axisNumbers)
            {
                wholeMask |= (0x1 << axisNumber);
            }

            // Fails when any selected bit is missing from the controller's own axis mask.
            if (((int)controller.Information.Axes.Mask & wholeMask) != wholeMask)
            {
                throw new ArgumentException(Resources.AxesLimitedToController, this.argumentName);
            }

            return (AxisMask)wholeMask;
        }

        #endregion
    }
}
