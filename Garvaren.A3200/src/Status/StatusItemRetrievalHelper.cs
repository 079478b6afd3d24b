namespace Garvaren.A3200.Status
{
    using System;
    using System.Collections.Generic;

    internal class StatusItemRetrievalHelper
    {
        /// <summary>
        /// Creates a copy of the index data for use on the controller that is the size number of items times the indexCount
        /// </summary>
        internal static short[] CreateIndexArray(short[] items, int indexCount)
        {
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }
            if (indexCount < 0)
            {
                throw new ArgumentOutOfRangeException("indexCount");
            }

            // The result holds indexCount blocks of items.Length entries each. For example, 3
            // items and an indexCount of 2 give {0,0,0,1,1,1}. An indexCount of zero or an empty
            // items array gives an empty array.
            var dest = new short[items.Length * indexCount];
            var currentIndex = new short[items.Length];
            // The counter is a short, so an indexCount above short.MaxValue would overflow it and
            // the loop would never end.
            for (short ii = 0; ii < indexCount; ii++)
            {
                // The scratch array is filled with the current index and copied into the matching
                // block, so every item in block ii carries the index ii.
                InternalUtilities.FillArray(currentIndex, ii);
                Array.Copy(currentIndex, 0, dest, ii * items.Length, items.Length);
            }
            return dest;
        }

        /// <summary>
        /// Creates a copy of the item data for use on the controller
        /// </summary>
        internal static short[] CreateItemArray(short[] items, int indexCount)
        {
            // The items are repeated once per index, so they line up entry for entry with
            // CreateIndexArray. For example, items {7,9} and an indexCount of 2 give {7,9,7,9}.
            var dest = new short[items.Length * indexCount];
            for(var ii = 0; ii < indexCount; ii++)
            {
                int destIndex = ii * items.Length;
                Array.Copy(items, 0, dest, destIndex, items.Length);
            }
            return dest;
        }

        /// <summary>
        /// If any item codes are non-zero they must be set in the extra param array that is passed to the controller
        /// </summary>
        internal static int[] CreateExtraItemCodesArray(short[] items, int indexCount, Dictionary<short, int> nonZeroExtraItemCodes)
        {
            // Item codes with no entry in the dictionary stay zero. For each entry, its value is
            // written at the item's offset in every block.
            var dest = new int[items.Length * indexCount];
            foreach (var nonZeroEntry in nonZeroExtraItemCodes)
            {
                // Array.IndexOf finds only the first match, so when an item code appears twice in
                // items, only its first position gets the extra value.
                var destOffset = Array.IndexOf(items, nonZeroEntry.Key);
                if (destOffset < 0)
                {
                    throw new Exception();
                }
                for (var ii = 0; ii < indexCount; ii++)
                {
                    // For example, items {7,9}, an indexCount of 2 and the entry 9→5 give
                    // {0,5,0,5}.
                    dest[(ii * items.Length) + destOffset] = nonZeroEntry.Value;
                }
            }
            return dest;
        }

        internal static TItem[] GetDataForIndex<TItem>(TItem[] data, short[] items, int index)
        {
            if(data == null)
            {
                throw new ArgumentNullException("data");
            }
            if(items == null)
            {
                throw new ArgumentNullException("items");
            }
            if(index < 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            var dest = new TItem[items.Length];
            // This reads block index of the flattened data, which is the same layout the Create
            // methods build. An index past the last block makes Array.Copy throw.
            Array.Copy(data, index * items.Length, dest, 0, items.Length);
            return dest;
        }
    }
}
