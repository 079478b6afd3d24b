using System.Runtime.CompilerServices;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Information
{
	/// <summary>
	/// Initialization medium of C# wrapper.  An instance of this class is exposed through the property Information.Initialization.
	/// </summary>
	public class InitializationInformation
	{
		private readonly Controller controller;

		internal InitializationInformation(Controller controller)
		{
			this.controller = controller;
		}

		/// <summary>
		/// Returns the error information object for the controller.
		/// </summary>
		public Status.ErrorInformation Error
		{
			get
			{
				ErrorData errorData, warningData;
				// Each read queries the controller again and keeps only one of the two results, so
				// separate reads of Error and Warning may reflect different moments.
				this.getData(out errorData, out warningData);
				return new Status.ErrorInformation(errorData);
			}
		}

		/// <summary>
		/// Returns the warning information object for the controller.
		/// </summary>
		public Status.ErrorInformation Warning
		{
			get
			{
				ErrorData errorData, warningData;
				this.getData(out errorData, out warningData);
				return new Status.ErrorInformation(warningData);
			}
		}

		internal void invalidateCache()
		{
		}

		private void getData(out ErrorData error, out ErrorData warning)
		{
			// Both must be assigned before being passed by ref.
			error = ErrorData.NoError;
			warning = ErrorData.NoError;
			ExceptionResolver.ResolveThrow(Wrapper.AerSysServerGetDataEx(this.controller.Handle.Value, ref error, ref warning));
		}
	}
}
