namespace Garvaren.A3200.Parameters
{
	///<summary>
	///	Aids in providing lexical access to controller-specific axis parameters,
	///	by encapsulating the corresponding textual information with the parameter collection.
	///</summary>
	///<seealso cref="AxisParameterCategoryCollection[AxisMask]"/>
    ///<seealso cref="AxisParameterCategory"/>
    public class ControllerAxisParameterCategory : AxisParameterCategory
	{
        /// <summary>
        /// Constructor sets internal members.
        /// </summary>
        internal ControllerAxisParameterCategory(IParameterCreator creator, int axisNumber)
            : base(creator, (AxisMask)(1 << axisNumber))
        {
        }

        /// <summary>
        /// Static create which calls the constructor.
        /// </summary>
        internal static new AxisParameterCategory Creator(IParameterCreator creator, int axisNumber)
        {
            // The axis number becomes a single-bit mask, so axis 3 gives 1 << 3 = 8. C# uses only
            // the low five bits of the shift count, so 32 wraps back to bit 0.
            return new ControllerAxisParameterCategory(creator, axisNumber);
        }
	}
}
