using System.ComponentModel;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// Axis field that will be updated by the output.
	/// </summary>
	public enum AnalogOutputVectorTrackingItem
	{
		/// <summary>
		/// Axis actual target position.
		/// </summary>
		[Description("Axis actual target position.")]
		ActualPosition = 0,

		/// <summary>
		/// Axis actual feedback position.
		/// </summary>
		[Description("Axis actual feedback position.")]
		ActualFeedbackPosition = 1,

		/// <summary>
		/// Axis command target position.
		/// </summary>
		[Description("Axis command target position.")]
		CommandPosition = 2

	}
}
