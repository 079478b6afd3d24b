/*
 * Exception severity levels; implicit values run Error 0 through Warning 2.
 */
using System;

namespace Garvaren.A3200.Exceptions
{
	#region Exception Enums
	public enum Criticality
		{
		Error,
		FatalError,
		Warning,
		}
	#endregion // Exception Enums
}
