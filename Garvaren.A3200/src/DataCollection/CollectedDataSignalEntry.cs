using System;
using A = Garvaren.A3200;

namespace Garvaren.A3200.DataCollection
{
	/// <summary>
	/// Data signal entry, including the data signal, points, and unit name.
	/// </summary>
	public class CollectedDataSignalEntry<TSignal, TIndexName, TIndex>
		: DataSignalEntry<TSignal, TIndexName, TIndex>
        where TIndex : IComparable
	{
		/// <summary>
		/// The data points of the signal.
		/// </summary>
        protected readonly double[] points_;
        /// <summary>
        /// The unit name.
        /// </summary>
        protected readonly string unitName_;

		internal CollectedDataSignalEntry(TSignal signal, TIndexName name, TIndex index, int argument, TIndex minValue, TIndex maxValue, double[] points, string unitName)
			: base(signal, name, index, argument, minValue, maxValue)
		{
            // Points must not be null because every conversion reads points_.Length.
            if (points == null)
            {
                throw new ArgumentNullException("points");
            }
			this.points_ = points;
			this.unitName_ = unitName;
		}

        /// <summary>
        /// Points of the collected data signal.
        /// </summary>
        public double[] Points
	    {
            get
			{
                // A copy is returned so callers cannot change the stored points; each call
                // allocates a new array.
                double[] copy = new double[points_.Length];
                Array.Copy(points_, copy, points_.Length);
				return copy;
			}
		}

		/// <summary>
		/// Name of the unit the values are in.
		/// </summary>
		public string UnitName
		{
			get { return unitName_; }
		}

        /// <summary>
        /// Shared by all int conversions; the caller's array is reused only when it holds at least
        /// as many items as the data.
        /// </summary>
        internal static int[] ConvertPointsData(double[] data, int[] array)
		{
            // A longer array is reused as is, so its items past the data length keep their old
            // values; callers should use the point count, not the array length.
            if (array == null || array.Length < data.Length)
            {
                array = new int[data.Length];
            }
            for (int i = 0; i < data.Length; ++i)
            {
                // Each point goes through the shared int-or-uint helper, so values above the int
                // range are not simply truncated as a plain cast would do.
                array[i] = InternalUtilities.DoubleAsIntOrUIntToInt(data[i]);
            }

		    return array;
        }

        /// <summary>
        /// Converts points to signed integers.
        /// </summary>
        /// <param name="array">Array to use, otherwise a new array will be created if null or too small.</param>
        public int[] ConvertPoints(int[] array)
        {
            return ConvertPointsData(points_, array);
        }
        
		internal static float[] ConvertPointsData(double[] data, float[] array)
		{
            if (array == null || array.Length < data.Length)
            {
                array = new float[data.Length];
            }
            for (int i = 0; i < data.Length; ++i)
            {
                // Converting to float can lose precision; for example, 16777217.0 becomes
                // 16777216.
                array[i] = Convert.ToSingle(data[i]);
            }

		    return array;
		}

        /// <summary>
        /// Converts points to single-precision floating point values.
        /// </summary>
        /// <param name="array">Array to use, otherwise a new array will be created if null or too small.</param>
        public float[] ConvertPoints(float[] array)
        {
            return ConvertPointsData(points_, array);
        }

		/// <summary>
		/// Converts points to the specified type.
		/// </summary>
		public T[] ConvertPoints<T>()
		{
			// Int and float have their own converters; any other T goes to the status struct
			// table.
			if (typeof(T) == typeof(int)) return (T[])(object)this.ConvertPoints((int[])null);
			else if (typeof(T) == typeof(float)) return (T[])(object)this.ConvertPoints((float[])null);
			else return this.ConvertPointsCommonStructs<T>();
		}

		/// <summary>
		/// Converts points to <see cref="A.Status.STOStatus"/> values.
		/// </summary>
		/// <param name="array">Array to use, otherwise a new array will be created if null or too small.</param>
		public A.Status.STOStatus[] ConvertPoints(A.Status.STOStatus[] array)
		{
			return CollectedDataSignalEntry<TSignal, TIndexName, TIndex>.ConvertPointsData(points_, array);
		}

		internal static A.Status.STOStatus[] ConvertPointsData(double[] data, A.Status.STOStatus[] array)
		{
			// The reuse rule matches the int form: a null or too short array is replaced by a new
			// one.
			if (array == null || array.Length < data.Length)
			{
				array = new A.Status.STOStatus[data.Length];
			}
			for (int i = 0; i < data.Length; ++i)
			{
				// Each point goes through the shared int-or-uint helper before the status is built.
				array[i] = new A.Status.STOStatus(InternalUtilities.DoubleAsIntOrUIntToInt(data[i]));
			}

			return array;
		}

		/// <summary>
		/// Converts points to <see cref="A.Status.ResoluteStatus"/> values.
		/// </summary>
		/// <param name="array">Array to use, otherwise a new array will be created if null or too small.</param>
		public A.Status.ResoluteStatus[] ConvertPoints(A.Status.ResoluteStatus[] array)
		{
			return CollectedDataSignalEntry<TSignal, TIndexName, TIndex>.ConvertPointsData(points_, array);
		}

		internal static A.Status.ResoluteStatus[] ConvertPointsData(double[] data, A.Status.ResoluteStatus[] array)
		{
			if (array == null || array.Length < data.Length)
			{
				array = new A.Status.ResoluteStatus[data.Length];
			}
			for (int i = 0; i < data.Length; ++i)
			{
				array[i] = new A.Status.ResoluteStatus(InternalUtilities.DoubleAsIntOrUIntToInt(data[i]));
			}

			return array;
		}

        /// <summary>
        /// Converts points to <see cref="A.Status.AxisStatus"/> values.
        /// </summary>
        /// <param name="array">Array to use, otherwise a new array will be created if null or too small.</param>
        public A.Status.AxisStatus[] ConvertPoints(A.Status.AxisStatus[] array)
        {
            return CollectedDataSignalEntry<TSignal, TIndexName, TIndex>.ConvertPointsData(points_, array);
        }

        internal static A.Status.AxisStatus[] ConvertPointsData(double[] data, A.Status.AxisStatus[] array)
        {
            if (array == null || array.Length < data.Length)
            {
                array = new A.Status.AxisStatus[data.Length];
            }
            for (int i = 0; i < data.Length; ++i)
            {
                array[i] = new A.Status.AxisStatus(InternalUtilities.DoubleAsIntOrUIntToInt(data[i]));
            }

            return array;
        }

        /// <summary>
        /// Converts points to <see cref="A.Status.AxisFault"/> values.
        /// </summary>
        /// <param name="array">Array to use, otherwise a new array will be created if null or too small.</param>
        public A.Status.AxisFault[] ConvertPoints(A.Status.AxisFault[] array)
        {
            return CollectedDataSignalEntry<TSignal, TIndexName, TIndex>.ConvertPointsData(points_, array);
        }

        internal static A.Status.AxisFault[] ConvertPointsData(double[] data, A.Status.AxisFault[] array)
        {
            if (array == null || array.Length < data.Length)
            {
                array = new A.Status.AxisFault[data.Length];
            }
            for (int i = 0; i < data.Length; ++i)
            {
                array[i] = new A.Status.AxisFault(InternalUtilities.DoubleAsIntOrUIntToInt(data[i]));
            }

            return array;
        }

        /// <summary>
        /// Converts points to <see cref="A.Status.DriveStatus"/> values.
        /// </summary>
        /// <param name="array">Array to use, otherwise a new array will be created if null or too small.</param>
        public A.Status.DriveStatus[] ConvertPoints(A.Status.DriveStatus[] array)
        {
            return CollectedDataSignalEntry<TSignal, TIndexName, TIndex>.ConvertPointsData(points_, array);
        }

        internal static A.Status.DriveStatus[] ConvertPointsData(double[] data, A.Status.DriveStatus[] array)
        {
            if (array == null || array.Length < data.Length)
            {
                array = new A.Status.DriveStatus[data.Length];
            }
            for (int i = 0; i < data.Length; ++i)
            {
                array[i] = new A.Status.DriveStatus(InternalUtilities.DoubleAsIntOrUIntToInt(data[i]));
            }

            return array;
        }

        /// <summary>
        /// Converts points to <see cref="A.Tasks.TaskStatus0"/> values.
        /// </summary>
        /// <param name="array">Array to use, otherwise a new array will be created if null or too small.</param>
        public A.Tasks.TaskStatus0[] ConvertPoints(A.Tasks.TaskStatus0[] array)
        {
            return ConvertPointsData(points_, array);
        }

        internal static A.Tasks.TaskStatus0[] ConvertPointsData(double[] data, A.Tasks.TaskStatus0[] array)
        {
            if (array == null || array.Length < data.Length)
            {
                array = new A.Tasks.TaskStatus0[data.Length];
            }
            for (int i = 0; i < data.Length; ++i)
            {
                array[i] = new A.Tasks.TaskStatus0(InternalUtilities.DoubleAsIntOrUIntToInt(data[i]));
            }

            return array;
        }

        /// <summary>
        /// Converts points to <see cref="A.Tasks.TaskStatus1"/> values.
        /// </summary>
        /// <param name="array">Array to use, otherwise a new array will be created if null or too small.</param>
        public A.Tasks.TaskStatus1[] ConvertPoints(A.Tasks.TaskStatus1[] array)
        {
            return ConvertPointsData(points_, array);
        }

        internal static A.Tasks.TaskStatus1[] ConvertPointsData(double[] data, A.Tasks.TaskStatus1[] array)
        {
            if (array == null || array.Length < data.Length)
            {
                array = new A.Tasks.TaskStatus1[data.Length];
            }
            for (int i = 0; i < data.Length; ++i)
            {
                array[i] = new A.Tasks.TaskStatus1(InternalUtilities.DoubleAsIntOrUIntToInt(data[i]));
            }

            return array;
        }

        /// <summary>
        /// Converts points to <see cref="A.Tasks.TaskStatus2"/> values.
        /// </summary>
        /// <param name="array">Array to use, otherwise a new array will be created if null or too small.</param>
        public A.Tasks.TaskStatus2[] ConvertPoints(A.Tasks.TaskStatus2[] array)
        {
            return ConvertPointsData(points_, array);
        }

		internal static A.Tasks.TaskStatus2[] ConvertPointsData(double[] data, A.Tasks.TaskStatus2[] array)
		{
			if (array == null || array.Length < data.Length)
			{
				array = new A.Tasks.TaskStatus2[data.Length];
			}
			for (int i = 0; i < data.Length; ++i)
			{
				array[i] = new A.Tasks.TaskStatus2(InternalUtilities.DoubleAsIntOrUIntToInt(data[i]));
			}

			return array;
		}

		/// <summary>
		/// Each known struct maps to its converter; an unlisted T returns null instead of throwing,
		/// so callers of ConvertPoints&lt;T&gt; must check for null.
		/// </summary>
		private T[] ConvertPointsCommonStructs<T>()
		{
			if (typeof(T) == typeof(A.Status.STOStatus)) return (T[])(object)this.ConvertPoints((A.Status.STOStatus[])null);
			else if (typeof(T) == typeof(A.Status.ResoluteStatus)) return (T[])(object)this.ConvertPoints((A.Status.ResoluteStatus[])null);
			else if (typeof(T) == typeof(A.Status.AxisStatus)) return (T[])(object)this.ConvertPoints((A.Status.AxisStatus[])null);
			else if (typeof(T) == typeof(A.Status.AxisFault)) return (T[])(object)this.ConvertPoints((A.Status.AxisFault[])null);
			else if (typeof(T) == typeof(A.Status.DriveStatus)) return (T[])(object)this.ConvertPoints((A.Status.DriveStatus[])null);
			else if (typeof(T) == typeof(A.Tasks.TaskStatus0)) return (T[])(object)this.ConvertPoints((A.Tasks.TaskStatus0[])null);
			else if (typeof(T) == typeof(A.Tasks.TaskStatus1)) return (T[])(object)this.ConvertPoints((A.Tasks.TaskStatus1[])null);
			else if (typeof(T) == typeof(A.Tasks.TaskStatus2)) return (T[])(object)this.ConvertPoints((A.Tasks.TaskStatus2[])null);
			else return null;
		}
	}
}
