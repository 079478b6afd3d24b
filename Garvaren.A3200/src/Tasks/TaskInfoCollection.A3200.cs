namespace Garvaren.A3200.Tasks
{
  using System;
  using System.Collections;
  using System.Collections.Generic;

  using Garvaren.Common.Collections;

  /// <summary>
  /// Collection class for task info.
  /// </summary>
  /// <typeparam name="TInfo">Type of task info.</typeparam>
  internal class TaskInfoCollection<TInfo> : INamedConstantCollection<TInfo, TaskId> 
  {
    private TInfo[] infos;

    private readonly int capacity;

    /// <summary>
    /// Capacity can cap the visible count below the length of the array.
    /// </summary>
    internal TaskInfoCollection(TInfo[] states, int capacity)
    {
      this.infos = states;
      this.capacity = capacity;
    }

    #region INamedConstantCollection<TInfo,TaskId> Members

    /// <summary>
    /// Get the TInfo given for the TaskID parameter.
    /// </summary>
    /// <param name="name">The periodic task name</param>
    /// <returns>The TInfo give for the specific periodic task.</returns>
    public TInfo this[TaskId name]
    {
      get
      {
        // The index is the TaskId cast to int, so the array must be laid out by task number. An id
        // beyond the array throws IndexOutOfRangeException.
        return this.infos[(int)name];
      }
    }

    /// <summary>
    /// Reads the TInfo value at the given index.
    /// </summary>
    /// <param name="index">
    /// The index to read the value at.
    /// </param>
    /// <returns>
    /// The <see cref="TInfo"/>.
    /// </returns>
    public TInfo this[int index]
    {
      get
      {
        return this.infos[index];
      }
    }

    /// <summary>
    /// Gets the number of TInfos in the collection.
    /// </summary>
    public int Count
    {
      get
      {
        // Count is the same as Capacity, and it includes null or default entries.
        return this.Capacity;
      }
    }

    /// <summary>
    /// The capacity of the collection. This value can be different than the count property, when the collection is sparse.
    /// </summary>
    public int Capacity
    {
      get
      {
        // The smaller of the two limits applies, so neither Count nor enumeration reads past the
        // array.
        return Math.Min(this.capacity, this.infos.Length);
      }
    }

    #endregion

    #region IEnumerable<TInfo> Members

    /// <summary>
    /// Returns an enumerable for the TInfo Collection.
    /// </summary>
    /// <returns>
    /// An enumerator for the collection of TInfos.
    /// </returns>
    public IEnumerator<TInfo> GetEnumerator()
    {
      // Each enumeration reads the live array, so changes made to it by the caller will show.
      for (int i = 0; i < this.Capacity; i++)
      {
        yield return this.infos[i];
      }
    }

    #endregion

    #region IEnumerable Members

    /// <summary>
    /// Returns an enumerable for the TInfo Collection.
    /// </summary>
    /// <returns>
    /// An enumerator for the collection of TInfos.
    /// </returns>
    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }
    #endregion

  }
}
