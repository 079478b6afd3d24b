namespace Garvaren.Ensemble.DataCollection
{
    /// <summary>
    /// Available optional data numbers.
    /// </summary>
    public enum OptionalDataNumber
    {
        /// <summary>
        /// The first optional data slot.
        /// </summary>  
        [CustomDisplayName("Optional1")]
        Optional1 = 1,
        /// <summary>
        /// The second optional data slot.
        /// </summary> 
        [CustomDisplayName("Optional2")]
        Optional2 = 2,
    }
}
