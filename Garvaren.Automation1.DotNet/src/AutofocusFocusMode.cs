namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// <c>AutofocusFocusMode</c> defines the possible focus modes of the <c>Autofocus</c>.
	/// </summary>
	public enum AutofocusFocusMode
	{
		/// <summary>
		/// <para>
		/// Autofocus operates in continuous mode.
		/// </para>
		/// <para>
		/// In continuous mode <c>Autofocus</c> uses the Z-axis as the focus axis.
		/// <c>Autofocus</c> moves the focus axis and uses <see cref="AutofocusSubsystem.SetPosition"/> to set the Z-axis position based
		/// on position of the focus axis.
		/// </para>
		/// </summary>
		Continuous = 0,

		/// <summary>
		/// <para>
		/// Autofocus operates in single focus mode.
		/// </para>
		/// <para>
		/// In single focus mode <c>Autofocus</c> uses the Z-axis as the focus axis.
		/// <c>Autofocus</c> performs a single move towards the predicted focus position.
		/// </para>
		/// </summary>
		Single = 1
	}
}
