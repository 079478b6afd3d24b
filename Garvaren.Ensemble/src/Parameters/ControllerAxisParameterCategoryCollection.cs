using System;

using Garvaren.Common.Collections;

namespace Garvaren.Ensemble.Parameters
{
	/// <summary>
	/// The controller's axis categories, looked up by name or mask. The two rule properties below
	/// share the single AxisMaskLock parameter as a bit field.
	/// </summary>
	public class ControllerAxisParameterCategoryCollection : NamedMaskedConstantCollection<ControllerAxisParameterCategory, string, AxisMask>
	{
		private Controller controller;

		internal ControllerAxisParameterCategoryCollection(Controller controller, ControllerAxisParameterCategory[] axes)
			: base(axes)
		{
			this.controller = controller;
		}

		/// <summary>
		/// Bit 0x10000 of AxisMaskLock holds the unique-numbers flag. Setting it changes only that
		/// bit and leaves the required-axes bits as they are.
		/// </summary>
		public bool RequireUniqueNumbers
		{
			get { return (controller.Parameters.AxisMaskLock.Value & Global.RequireUniqueNumbersMask) > 0; }
			set
			{
				if (value)
				{
					controller.Parameters.AxisMaskLock.Value |= Global.RequireUniqueNumbersMask;
				}
				else
				{
					controller.Parameters.AxisMaskLock.Value &= ~Global.RequireUniqueNumbersMask;
				}
			}
		}

		/// <summary>
		/// The low ten bits (0x3FF) hold the required-axes mask, so only axes 0–9 count. For
		/// example, a lock of 0x10005 reads as axes 0 and 2. Setting this property changes only
		/// those bits and leaves the 0x10000 flag as it is.
		/// </summary>
		public AxisMask RequiredAxes
		{
			get { return (AxisMask)(controller.Parameters.AxisMaskLock.Value & (int)AxisMask.All); }
			set { controller.Parameters.AxisMaskLock.Value = (controller.Parameters.AxisMaskLock.Value & ~(int)AxisMask.All) | (((int)value) & (int)AxisMask.All); }
		}


		public override ControllerAxisParameterCategory this[string name]
		{
			// Null slots in Objects are skipped. If no axis has that name, the result is null.
			get { return Array.Find(Objects, item => item == null ? false : item.AxisName == name); }
		}
	}
}
