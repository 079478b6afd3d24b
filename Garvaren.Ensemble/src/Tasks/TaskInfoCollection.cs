/*
 * Presents per-task info as a read-only collection, indexed by task id or position and limited to
 * a capacity.
 */
using System;
namespace Garvaren.Ensemble.Tasks
{
    using Common.Collections;
    using System.Collections;
    internal class TaskInfoCollection<TInfo> : INamedConstantCollection<TInfo, TaskId>
    {
        private TInfo[] infos;
        private readonly Int32 capacity;

        /// <summary>
        /// Keeps a reference to the given array rather than a copy.
        /// </summary>
        internal TaskInfoCollection( TInfo[] states, Int32 capacity )
        {
            infos = states;
            this.capacity = capacity;
        }

        public TInfo this[ TaskId name ]
        {
            get
            {
                // Casts the id to its integer value and uses that as the array index; unlike
                // Count, this ignores the capacity limit.
                return infos[ (Int32)name ];
            }
        }
        public TInfo this[ Int32 index ]
        {
            get
            {
                return infos[ index ];
            }
        }

        public Int32 Count
        {
            get
            {
                return Capacity;
            }
        }
        public Int32 Capacity
        {
            get
            {
                // Takes the smaller of the two, e.g. a capacity of 4 over 8 entries gives 4, so
                // Count and enumeration stop early.
                return Math.Min( capacity, infos.Length );
            }
        }

        public System.Collections.Generic.IEnumerator<TInfo> GetEnumerator()
        {
            for( Int32 i = 0; i < Capacity; i++ )
                yield return infos[ i ];
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
