namespace Garvaren.A3200.Status.Custom
{
    using System;

    /// <summary>
    /// A base class for a signal retrieved from a Motion-Firmware/Axis/Variable/Task signal via a custom diagnostic.
    /// </summary>
    /// <typeparam name="TSignal">The type of signal.</typeparam>
    /// <typeparam name="TIndexName">The type of the index name.</typeparam>
    /// <typeparam name="TIndex">The type of the index value.</typeparam>
    public class RetrievedSignalEntry<TSignal, TIndexName, TIndex> :
        SignalEntry<TSignal, TIndexName, TIndex>
        where TIndex : IComparable
    {
        /// <summary>
        /// The retrieved points.
        /// </summary>
        protected readonly double value_;
        /// <summary>
        /// The name of the unit.
        /// </summary>
        protected readonly string unitName_;

        /// <summary>
        /// To be used by <see cref="Controller"/> to create all reults that <see cref="Controller.CustomDiagnostics"/> retrieves.
        /// </summary>
        /// <param name="signal">The signal.</param>
        /// <param name="name">The controller name that is being treated as a numerical index.</param>
        /// <param name="index">The index.</param>
        /// <param name="argument">The argument to <paramref name="signal"/>.</param>
        /// <param name="minValue">The minimum index value.</param>
        /// <param name="maxValue">The maximum index value.</param>
        /// <param name="value">The retrieved value to the signal.</param>
        /// <param name="unitName">The name of the units ofv<paramref name="value"/>.</param>
        internal RetrievedSignalEntry(TSignal signal, TIndexName name, TIndex index, int argument, TIndex minValue, TIndex maxValue, double value, string unitName) :
            base(signal, name, index, argument, minValue, maxValue)
        {
            // The value is stored as a double whatever the unit is, and the typed views below
            // derive from it on each call.
            this.value_ = value;
            this.unitName_ = unitName;
        }

        #region Properties
        /// <summary>
        /// Gets the retrieved points.
        /// </summary>
        public double Value
        {
            get
            {
                return this.value_;
            }
        }

        /// <summary>
        /// Gets the name of the unit used by <see cref="Value"/>.
        /// </summary>
        public string UnitName
        {
            get
            {
                return this.unitName_;
            }
        }

        /// <summary>
        /// Converts the <see cref="Value"/> to a 32-bit integer.
        /// </summary>
        /// <returns>The converted 32-bit integer.</returns>
        public int ConvertValueInt32()
        {
            // Integer conversion goes through the shared helper rather than a direct cast, so the
            // same handling as elsewhere in the library applies.
            return InternalUtilities.DoubleAsIntOrUIntToInt(this.value_);
        }

        /// <summary>
        /// Converts the <see cref="Value"/> to a float.
        /// </summary>
        /// <returns>The converted float.</returns>
        public float ConvertValueSingle()
        {
            // Convert.ToSingle rounds to single precision, so large or finely resolved values can
            // lose digits.
            return Convert.ToSingle(this.value_);
        }

        /// <summary>
        /// Converts the <see cref="Value"/> to a given data type.
        /// </summary>
        /// <typeparam name="T">The type-specific result.</typeparam>
        /// <returns>The converted value.</returns>
        public T ConvertValue<T>()
        {
            // Only int, float and the status structures listed below are recognised.
            if (typeof(T) == typeof(int))
            {
                return (T)(object)this.ConvertValueInt32();
            }
            if (typeof(T) == typeof(float))
            {
                return (T)(object)this.ConvertValueSingle();
            }

            return this.ConvertPointsCommonStructs<T>();
        }

        /// <summary>
        /// Converts the retrieved value to a <see cref="STOStatus"/>.
        /// </summary>
        /// <returns>The converted <see cref="STOStatus"/> structure.</returns>
        public STOStatus ConvertValueSTOStatus()
        {
            // The value goes through ConvertValueInt32 before the status bits are decoded.
            // This holds for every structure constructor below.
            return new STOStatus(this.ConvertValueInt32());
        }

        /// <summary>
        /// Converts the retrieved value to a <see cref="ResoluteStatus"/>.
        /// </summary>
        /// <returns>The converted <see cref="ResoluteStatus"/> structure.</returns>
        public ResoluteStatus ConvertValueResoluteStatus()
        {
            return new ResoluteStatus(this.ConvertValueInt32());
        }

        /// <summary>
        /// Converts the retrieved value to a <see cref="AxisStatus"/>.
        /// </summary>
        /// <returns>The converted <see cref="AxisStatus"/> structure.</returns>
        public AxisStatus ConvertValueAxisStatus()
        {
            return new AxisStatus(this.ConvertValueInt32());
        }

        /// <summary>
        /// Converts the retrieved value to an <see cref="AxisFault"/>.
        /// </summary>
        /// <returns>The converted <see cref="AxisFault"/> structure.</returns>
        public AxisFault ConvertValueAxisFault()
        {
            return new AxisFault(this.ConvertValueInt32());
        }

        /// <summary>
        /// Converts the retrieved value to a <see cref="DriveStatus"/>.
        /// </summary>
        /// <returns>The converted <see cref="DriveStatus"/> structure.</returns>
        public DriveStatus ConvertValueDriveStatus()
        {
            return new DriveStatus(this.ConvertValueInt32());
        }

        /// <summary>
        /// Converts the retrieved value to a <see cref="Garvaren.A3200.Tasks.TaskStatus0"/>.
        /// </summary>
        /// <returns>The converted <see cref="Garvaren.A3200.Tasks.TaskStatus0"/> structure.</returns>
        public Garvaren.A3200.Tasks.TaskStatus0 ConvertValueTaskStatus0()
        {
            return new Garvaren.A3200.Tasks.TaskStatus0(this.ConvertValueInt32());
        }

        /// <summary>
        /// Converts the retrieved value to a <see cref="Garvaren.A3200.Tasks.TaskStatus1"/>.
        /// </summary>
        /// <returns>The converted <see cref="Garvaren.A3200.Tasks.TaskStatus1"/> structure.</returns>
        public Garvaren.A3200.Tasks.TaskStatus1 ConvertValueTaskStatus1()
        {
            return new Garvaren.A3200.Tasks.TaskStatus1(this.ConvertValueInt32());
        }

        /// <summary>
        /// Converts the retrieved value to a <see cref="Garvaren.A3200.Tasks.TaskStatus2"/>.
        /// </summary>
        /// <returns>The converted <see cref="Garvaren.A3200.Tasks.TaskStatus2"/> structure.</returns>
        public Garvaren.A3200.Tasks.TaskStatus2 ConvertValueTaskStatus2()
        {
            return new Garvaren.A3200.Tasks.TaskStatus2(this.ConvertValueInt32());
        }

        /// <summary>
        /// Converts the retrieved value to a common <see cref="Garvaren.A3200.Controller"/> structure specified by <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">The common <see cref="Garvaren.A3200.Controller"/> structure.</typeparam>
        /// <returns>The converted <typeparamref name="T"/> structure.</returns>
        private T ConvertPointsCommonStructs<T>()
        {
            if (typeof(T) == typeof(STOStatus))
            {
                return (T)(object)this.ConvertValueSTOStatus();
            }
            if (typeof(T) == typeof(ResoluteStatus))
            {
                return (T)(object)this.ConvertValueResoluteStatus();
            }
            if (typeof(T) == typeof(AxisStatus))
            {
                return (T)(object)this.ConvertValueAxisStatus();
            }
            if (typeof(T) == typeof(AxisFault))
            {
                return (T)(object)this.ConvertValueAxisFault();
            }
            if (typeof(T) == typeof(DriveStatus))
            {
                return (T)(object)this.ConvertValueDriveStatus();
            }
            if (typeof(T) == typeof(Garvaren.A3200.Tasks.TaskStatus0))
            {
                return (T)(object)this.ConvertValueTaskStatus0();
            }
            if (typeof(T) == typeof(Garvaren.A3200.Tasks.TaskStatus1))
            {
                return (T)(object)this.ConvertValueTaskStatus1();
            }
            if (typeof(T) == typeof(Garvaren.A3200.Tasks.TaskStatus2))
            {
                return (T)(object)this.ConvertValueTaskStatus2();
            }

            // Any other type yields default(T) without an exception, for example 0 or null.
            return default(T);
        }
        #endregion Public Methods
    }
}
