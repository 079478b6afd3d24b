namespace Garvaren.A3200.Parameters {
    /// <summary>
    /// The Customer Axis Bounds for the ParameterBounds class.
    /// </summary>
    public class ParameterAxisParametersCustomerBounds : ParameterBounds {
        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="name">The parameter name</param>
        internal ParameterAxisParametersCustomerBounds(string name) : base(name) { }

        /// <summary>
        /// The maximum allowed value for this parameter.
        /// </summary>
        public new int Max { get { return (int)base.Max; } }

        /// <summary>
        /// The minimum allowed value for this parameter.
        /// </summary>
        public new int Min { get { return (int)base.Min; } }
    }
}
