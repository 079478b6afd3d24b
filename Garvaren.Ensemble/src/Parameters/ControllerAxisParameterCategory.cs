/*
 * Represents one controller axis as a parameter category whose mask has only its own axis bit set.
 * It holds that axis's AxisNumber parameter and raises AssignedNumberChanged after each write to
 * it.
 */
using System.ComponentModel;

using Garvaren.Common.Collections;

namespace Garvaren.Ensemble.Parameters
{
	public class ControllerAxisParameterCategory : AxisParameterCategory
	{
		private TypedParameter<int> axisNumber;

		/// <summary>
		/// The mask has one bit per axis, so axis 3 gives 1 &lt;&lt; 3 = 8.
		/// </summary>
		internal ControllerAxisParameterCategory(IParameterCreator creator, int axisNumber) : base(creator, (AxisMask)(1 << axisNumber))
		{
			this.axisNumber = (TypedParameter<int>)creator.CreateAxis("AxisNumber", axisNumber);
		}

		public int AssignedNumber
		{
			get { return axisNumber.Value; }
			set 
			{ 
				axisNumber.Value = value;
				OnAssignedNumberChanged();
			}
		}


		public event PropertyChangedEventHandler AssignedNumberChanged;

		private void OnAssignedNumberChanged()
		{
			PropertyChangedEventHandler handler = this.AssignedNumberChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs("AssignedNumber"));
			}
		}

		internal static AxisParameterCategory Creator(IParameterCreator creator, int axisNumber)
        {
            return new ControllerAxisParameterCategory(creator, axisNumber);
        }
	}
}
