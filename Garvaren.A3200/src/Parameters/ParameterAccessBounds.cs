namespace Garvaren.A3200.Parameters {
    /// <summary>
    /// The Access Level Bounds for the ParameterBounds class.
    /// </summary>
    public class ParameterAccessBounds : ParameterBounds {
        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="name">The parameter name</param>
        internal ParameterAccessBounds(string name) : base(name) { }

        /// <summary>
        /// The maximum access level of this parameter.
        /// </summary>
        public new ParameterInfo.ParameterAccessLevel Max {
            // The boxed value must be this enum or its underlying integral type; any other type,
            // or null, throws on unboxing.
            get { return (ParameterInfo.ParameterAccessLevel)base.Max; }
        }

        /// <summary>
        /// The minimum access level of this parameter.
        /// </summary>
        public new ParameterInfo.ParameterAccessLevel Min {
            // Same unboxing rule as Max.
            get { return (ParameterInfo.ParameterAccessLevel)base.Min; }
        }
    }
}
