namespace Garvaren.A3200.Callbacks
{
    using System;

    using Garvaren.A3200.Status;

    using A3200 = Garvaren.A3200.Exceptions.ExceptionResolver;

    /// <summary>
    /// The scope loop transmission triggered callback event arguments.
    /// </summary>
    public class ScopeLoopTransmissionTriggeredEventArgs : ControllerEventArgs
    {
        /// <summary>
        /// The base event arguments.
        /// </summary>
        private readonly CallbackOccurredEventArgs baseEvent;

        /// <summary>
        /// The axis number.
        /// </summary>
        private readonly int axisNumber;

        /// <summary>
        /// The start frequency.
        /// </summary>
        private readonly double startFrequency;

        /// <summary>
        /// The end frequency.
        /// </summary>
        private readonly double endFrequency;

        /// <summary>
        /// The number of divisions.
        /// </summary>
        private readonly int numberOfDivisions;

        /// <summary>
        /// The amplitude.
        /// </summary>
        private readonly double amplitude;

        /// <summary>
        /// The file name.
        /// </summary>
        private readonly string fileName;

        /// <summary>
        /// Initializes a new instance of the <see cref="ScopeLoopTransmissionTriggeredEventArgs"/> class.
        /// </summary>
        /// <param name="e">The callback occurred event arguments.</param>
        internal ScopeLoopTransmissionTriggeredEventArgs(CallbackOccurredEventArgs e)
            : base(e.Controller)
        {
            this.baseEvent = e;

            try
            {
                // Arguments 1 to 6 are read by fixed position; argument 0 is not used here.
                this.axisNumber = Convert.ToInt32(this.baseEvent.Arguments[1]);
                this.startFrequency = Convert.ToDouble(this.baseEvent.Arguments[2]);
                this.endFrequency = Convert.ToDouble(this.baseEvent.Arguments[3]);
                this.numberOfDivisions = Convert.ToInt32(this.baseEvent.Arguments[4]);
                this.amplitude = Convert.ToDouble(this.baseEvent.Arguments[5]);
                this.fileName = this.baseEvent.Arguments[6].ToString();
            }
            catch (Exception)
            {
                // A missing or non-convertible argument is reported as invalid callback arguments
                // instead of a cast or index error.
                A3200.ThrowInvalidCallbackArguments(e.Controller);
            }
        }

        /// <summary>
        /// Gets the axis number.  
        /// </summary>
        public int AxisNumber
        {
            get
            {
                return this.axisNumber;
            }
        }

        /// <summary>
        /// Gets the start frequency.
        /// </summary>
        public double StartFrequency
        {
            get
            {
                return this.startFrequency;
            }
        }

        /// <summary>
        /// Gets the end frequency.
        /// </summary>
        public double EndFrequency
        {
            get
            {
                return this.endFrequency;
            }
        }

        /// <summary>
        /// Gets the number of divisions.
        /// </summary>
        public int NumberOfDivisions
        {
            get
            {
                return this.numberOfDivisions;
            }
        }

        /// <summary>
        /// Gets the amplitude.
        /// </summary>
        public double Amplitude
        {
            get
            {
                return this.amplitude;
            }
        }

        /// <summary>
        /// Gets the file to store the results in.
        /// </summary>
        public string FileName
        {
            get
            {
                return this.fileName;
            }
        }
    }
}
