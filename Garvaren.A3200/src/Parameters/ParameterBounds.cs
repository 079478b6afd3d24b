namespace Garvaren.A3200.Parameters {
    /// <summary>
    /// The generic parameter class
    /// </summary>
    public abstract class ParameterBounds {
        /// <summary>
        /// The name of the parameter this bounds class represents.
        /// </summary>
        private string name;

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="name">The parameter name</param>
        internal ParameterBounds(string name) {
            // Only the name is kept: Exists, Max and Min query ParameterInfoProvider on every
            // read, so nothing is cached. Through a ParameterBounds reference, the untyped object
            // Max and Min are used, not the subclass versions.
            this.name = name;
        }

        /// <summary>
        /// Returns whether or not bounds exists for this parameter.
        /// </summary>
        /// <returns>If bounds exist for this parameter or not.</returns>
        public bool Exists { get { return ParameterInfoProvider.GetHasBounds(name); } }

        /// <summary>
        /// The maximum allowed value for this parameter.
        /// </summary>
        public object Max { get { return ParameterInfoProvider.GetMax(name); } }

        /// <summary>
        /// The minimum allowed value for this parameter.
        /// </summary>
        public object Min { get { return ParameterInfoProvider.GetMin(name); } }
    }
}
