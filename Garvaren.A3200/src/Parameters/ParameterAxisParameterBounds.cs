namespace Garvaren.A3200.Parameters {
    /// <summary>
    /// The Axis Bounds for the ParameterBounds class.
    /// </summary>
    public class ParameterAxisParameterBounds : ParameterBounds {

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="name">The parameter name</param>
        internal ParameterAxisParameterBounds(string name) : base(name) { }

        /// <summary>
        /// The maximum allowed value for this parameter.
        /// </summary>
        public new string Max { get { return (string)base.Max; } }

        /// <summary>
        /// The minimum allowed value for this parameter.
        /// </summary>
        public new string Min { get { return (string)base.Min; } }
    }
}
