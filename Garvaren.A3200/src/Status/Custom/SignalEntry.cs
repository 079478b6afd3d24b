namespace Garvaren.A3200.Status.Custom
{
    using System;

    /// <summary>
    /// A base class that indentifies a unique controller signal.
    /// </summary>
    [SerializableAttribute]
    public class SignalEntry<TSignal, TIndexName, TIndex>
        where TIndex : IComparable
    {
        #region Constructors
        /// <summary>
        /// Creates an instance of a cached, non-retrieved signal entry.
        /// </summary>
        /// <param name="signal">The signal.</param>
        /// <param name="name">The controller name that is treated as a numerical index.</param>
        /// <param name="index">The index. Set this to -1 if <paramref name="name"/> is not <c>null</c>.</param>
        /// <param name="minValue">The minimum index value.</param>
        /// <param name="maxValue">The maximum index value.</param>
        internal SignalEntry(TSignal signal, TIndexName name, TIndex index, TIndex minValue, TIndex maxValue) :
            this(signal, name, index, 0, minValue, maxValue)
        {
        }

        /// <summary>
        /// Creates an instance of a cached, non-retrieved signal entry.
        /// </summary>
        /// <param name="signal">The signal.</param>
        /// <param name="name">The controller name that is treated as a numerical index.</param>
        /// <param name="index">The index. Set this to -1 if <paramref name="name"/> is not <c>null</c>.</param>
        /// <param name="argument">The argument to the signal.</param>
        /// <param name="minValue">The minimum index value.</param>
        /// <param name="maxValue">The maximum index value.</param>
        internal SignalEntry(TSignal signal, TIndexName name, TIndex index, int argument, TIndex minValue, TIndex maxValue)
        {
            // The range check runs only for index-based entries. A name-based entry passes -1 as
            // its index, so it must skip the check.
            if (name == null && (index.CompareTo(minValue) < 0 || index.CompareTo(maxValue) > 0))
            {
                throw new ArgumentOutOfRangeException("index");
            }

            // Every field is readonly, so an entry never changes after it is built and can safely
            // serve as a lookup key.
            this.signal = signal;
            this.indexName = name;
            this.index = index;
            this.argument = argument;
        }
        #endregion Constructors

        #region Fields

        /// <summary>
        /// The signal.
        /// </summary>
        private readonly TSignal signal;
        /// <summary>
        /// The controller name that is treated as a numerical index.
        /// </summary>
        private readonly TIndexName indexName;
        /// <summary>
        /// The index or indices.
        /// </summary>
        private readonly TIndex index;
        /// <summary>
        /// The argument to the signal.
        /// </summary>
        private readonly int argument;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Gets the signal.
        /// </summary>
        public TSignal Signal
        {
            get
            {
                return this.signal;
            }
        }

        /// <summary>
        /// Gets the controller name that is treated as a numerical index.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Cannot reference <see cref="IndexName"/> when <see cref="UsedIndexName"/> is <c>false</c>.</exception>
        public TIndexName IndexName
        {
            get
            {
                // An entry is either name-based or index-based, and only the accessor for its own
                // mode returns a value.
                if (this.indexName == null)
                {
                    throw new InvalidOperationException("Do not mix IndexName and Index references.");
                }

                return this.indexName;
            }
        }

        /// <summary>
        /// Gets the index.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Cannot reference <see cref="Index"/> when <see cref="UsedIndexName"/> is <c>true</c>.</exception>
        public TIndex Index
        {
            get
            {
                // An index of -1 marks a name-based entry.
                if (this.index.Equals(-1))
                {
                    throw new InvalidOperationException("Do not mix IndexName and Index references.");
                }

                return this.index;
            }
        }

        /// <summary>
        /// Gets the argument to the signal.
        /// </summary>
        public int Argument
        {
            get
            {
                return this.argument;
            }
        }

        /// <summary>
        /// Gets whether this instance is using <see cref="IndexName"/> rather than <see cref="Index"/>.
        /// </summary>
        internal bool UsedIndexName
        {
            get
            {
                return this.indexName != null;
            }
        }

        /// <summary>
        /// Returns a unique hash code for this instance.
        /// </summary>
        /// <returns>A unique hash code this instance.</returns>
        public override int GetHashCode()
        {
            // The hash uses the same fields as Equals for each mode, so entries that are equal
            // also hash equally. For example, an entry by name uses the hash of the name in place
            // of the index.
            if (this.UsedIndexName)
            {
                return ((long)(this.signal.GetHashCode() + this.indexName.GetHashCode() + this.argument.GetHashCode())).GetHashCode();
            }
            
            return ((long)(this.signal.GetHashCode() + this.index.GetHashCode() + this.argument.GetHashCode())).GetHashCode();  
        }

        /// <summary>
        /// Determines whether the specified System.Object is equal to the current System.Object.
        /// </summary>
        /// <param name="obj">The object to compare with the current instance.</param>
        /// <returns><c>true</c> if <paramref name="obj"/> is considered equal to the current instance; else <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            SignalEntry<TSignal, TIndexName, TIndex> compObj = obj as SignalEntry<TSignal, TIndexName, TIndex>;

            if(compObj == null)
            {
                return false;
            }

            // The mode of this instance decides which fields are compared. A name-based entry
            // compares names and ignores the -1 index.
            if(this.UsedIndexName)
            {
                return this.signal.Equals(compObj.signal) && this.indexName.Equals(compObj.indexName) && this.argument == compObj.argument;
            }

            return this.signal.Equals(compObj.signal) && this.index.Equals(compObj.index) && this.argument == compObj.argument;
        }
        #endregion Public Methods
    }
}
