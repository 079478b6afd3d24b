using System;
using Garvaren.Common.Collections;

namespace Garvaren.A3200.Parameters
{
	///<summary>
	///	Provides high-level queryable named collection of parameters specific to a %Controller.
	///</summary>
	///<seealso cref="AxisParameterCategoryCollection[AxisMask]"/>
    public class ControllerAxisParameterCategoryCollection : NamedMaskedConstantCollection<ControllerAxisParameterCategory, string, AxisMask>
	{
		private readonly Controller controller;
		/// <summary>
		/// The controller is kept alongside the axis array.
		/// </summary>
		internal ControllerAxisParameterCategoryCollection(Controller controller, ControllerAxisParameterCategory[] axes)
			: base(axes)
		{
			this.controller = controller;
        }

        ///<summary>
        ///    Gets an object that provides named access to the axes of this collection's controller.
        ///</summary>
        public override ControllerAxisParameterCategory this[string name]
        {
            get
            {
                // Returns the first axis whose AxisName equals name under ordinal, case-sensitive
                // comparison, or null when none matches.
                return Array.Find(this.Objects, delegate(ControllerAxisParameterCategory item)
                    {
                        return item.AxisName == name;
                    });
            }
        }
	}
}
