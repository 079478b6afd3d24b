using System;
using System.Collections;
using System.Collections.Generic;
using Garvaren.Common.Collections;

namespace Garvaren.Ensemble.DataCollection
{
    /// <summary>
    /// Data container for dumping data
    /// </summary>
    public class AxesDataContainer<TData> : INamedMaskedConstantCollection<TData, String, AxisMask>
    {
        private Dictionary<String, TData> name2data = new Dictionary<String, TData>();
        private Dictionary<AxisMask, TData> mask2data = new Dictionary<AxisMask, TData>();
        private String[] names;

        private Int32 count;
        private int capacity;
        private TData[] data;
        private AxisMask mask;
        private double collectionPeriod;

        internal AxesDataContainer(TData[] data, String[] names, double collectionPeriod, Int32 mask)
        {
            this.data = data;
            this.collectionPeriod = collectionPeriod;
            // Capacity counts all slots, set or not, while Count counts only the slots selected by
            // the mask.
            this.capacity = data.Length;

            for (Int32 i = 0; i < data.Length; ++i)
            {
                // Bit i selects slot i; a bit for a slot past the end of the data is ignored.
                if ((mask & (1 << i)) > 0)
                {
                    ++count;
                    // A repeated name overwrites the earlier entry, so a lookup by name returns
                    // the last matching slot.
                    name2data[names[i]] = data[i];
                    mask2data[(AxisMask)(1 << i)] = data[i];
                }
            }
            this.mask = (AxisMask)mask;
            // The names are copied; the data array is kept as passed.
            this.names = names.Clone() as String[];
        }

		internal String[] AxisNames
		{
			get { return names; }
		}

        #region INamedConstantCollection Members

        /// <summary>
        /// Count of defined data sets
        /// </summary>
        public Int32 Count
        {
            get { return count; }
        }

        /// <summary>
        /// Capacity of the class
        /// </summary>
        public Int32 Capacity
        {
            get { return capacity; }
        }


        /// <summary>
        /// Indexer for data by name
        /// </summary>
        public TData this[String name]
        {
            // Throws KeyNotFoundException for a name of an axis outside the mask.
            get { return name2data[name]; }
        }

        /// <summary>
        /// Indexer for data by index
        /// </summary>
        public TData this[Int32 index]
        {
            // Index lookup skips the mask and may return default for an axis that was not
            // collected.
            get { return data[index]; }
        }

        /// <summary>
        /// Indexer for data by mask
        /// </summary>
        public TData this[AxisMask mask]
        {
            // Only single-bit masks are keys, so a combined mask throws KeyNotFoundException.
            get { return mask2data[mask]; }
        }

        #endregion
        #region INamedMaskedConstantCollection<T,N,M> Members

        /// <summary>
        /// Reduce the mask of the collection
        /// </summary>
        /// <param name="mask">Desired mask, bitwise &amp; with the current mask</param>
        /// <returns>A new data container with the reduced mask</returns>
        public INamedMaskedConstantCollection<TData, String, AxisMask> Remask(AxisMask mask)
        {
            List<TData> checkedData = new List<TData>();
            List<String> checkedNames = new List<string>();
            Int32 newMask = (int)(this.mask & mask);
            for (Int32 i = 0; i < data.Length; ++i)
            {
                // A slot is kept only if it holds data and is in the new mask; all others become
                // default so indexes keep their axis positions.
                if (data[i] != null && ((int)mask & (1 << i)) > 0)
                {
                    checkedData.Add(data[i]);
                    checkedNames.Add(names[i]);
                }
                else
                {
                    checkedData.Add(default(TData));
                    checkedNames.Add(null);
                    newMask &= ~(1 << i);
                }
            }

            // The new mask is ANDed with the current one, so remasking can only narrow the
            // selection.
            return new AxesDataContainer<TData>(checkedData.ToArray(), checkedNames.ToArray(), this.collectionPeriod, newMask);
        }

        /// <summary>
        /// Mask of the collection
        /// </summary>
        public AxisMask Mask
        {
            get { return mask; }
        }

        #endregion


        #region IEnumerable<KeyValuePair<string,TData>> Members
        /// <summary>
        /// Default enumerator for the collection
        /// </summary>
        IEnumerator<TData> IEnumerable<TData>.GetEnumerator()
        {
            for (Int32 i = 0; i < data.Length; ++i)
            {
                // Empty slots are skipped, but a slot outside the mask that holds data is still
                // returned.
                if (data[i] != null)
                {
                    yield return data[i];
                }
            }
        }

        /// <summary>
        /// Enumerator for the collection
        /// </summary>
        public IEnumerator<KeyValuePair<string, TData>> GetEnumerator()
        {
            // Enumerates by name, so only masked axes with distinct names appear.
            foreach (KeyValuePair<String, TData> datapair in name2data)
            {
                yield return datapair;
            }
        }

        /// <summary>
        /// Get the collection period that corresponds with this data
        /// </summary>
        public double CollectionPeriod
        {
            get
            {
                return collectionPeriod;
            }
        }

        #endregion

        #region IEnumerable Members
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion
    }
}
