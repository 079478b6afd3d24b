namespace Garvaren.Automation1.Communication
{
	/// <summary>Thrown when an argument given to the controller is not valid.</summary>
	public class ControllerArgumentException : ControllerException
	{
		/// <summary>Initializes a new instance of the <see cref="ControllerArgumentException" /> class.</summary>
		public ControllerArgumentException(int error, int integerToken0, string stringToken0)
			: base(error, integerToken0, stringToken0)
		{
		}
	}

	/// <summary>Thrown when the controller cannot carry out the requested operation.</summary>
	public class ControllerOperationException : ControllerException
	{
		/// <summary>Initializes a new instance of the <see cref="ControllerOperationException" /> class.</summary>
		public ControllerOperationException(int error, int integerToken0, string stringToken0)
			: base(error, integerToken0, stringToken0)
		{
		}
	}

	/// <summary>Thrown when an internal error occurred in the controller or in the communication with it.</summary>
	public class ControllerInternalErrorException : ControllerException
	{
		/// <summary>Initializes a new instance of the <see cref="ControllerInternalErrorException" /> class.</summary>
		public ControllerInternalErrorException(int error, int integerToken0, string stringToken0)
			: base(error, integerToken0, stringToken0)
		{
		}
	}

	/// <summary>Thrown when communication with the controller failed.</summary>
	public class ControllerCommunicationException : ControllerException
	{
		/// <summary>Initializes a new instance of the <see cref="ControllerCommunicationException" /> class.</summary>
		public ControllerCommunicationException(int error, int integerToken0, string stringToken0)
			: base(error, integerToken0, stringToken0)
		{
		}
	}

	/// <summary>Thrown when the controller is not in a state that allows the operation.</summary>
	public class ControllerStateException : ControllerException
	{
		/// <summary>Initializes a new instance of the <see cref="ControllerStateException" /> class.</summary>
		public ControllerStateException(int error, int integerToken0, string stringToken0)
			: base(error, integerToken0, stringToken0)
		{
		}
	}

	/// <summary>Thrown when a test error was raised.</summary>
	public class ControllerTestException : ControllerException
	{
		/// <summary>Initializes a new instance of the <see cref="ControllerTestException" /> class.</summary>
		public ControllerTestException(int error, int integerToken0, string stringToken0)
			: base(error, integerToken0, stringToken0)
		{
		}
	}

	/// <summary>Thrown when the connection to the controller is lost.</summary>
	public class ControllerDisconnectedException : ControllerException
	{
		/// <summary>Initializes a new instance of the <see cref="ControllerDisconnectedException" /> class.</summary>
		public ControllerDisconnectedException(int error, int integerToken0, string stringToken0)
			: base(error, integerToken0, stringToken0)
		{
		}
	}

	/// <summary>Thrown when a user program raised an error.</summary>
	public class ControllerUserErrorException : ControllerException
	{
		/// <summary>Initializes a new instance of the <see cref="ControllerUserErrorException" /> class.</summary>
		public ControllerUserErrorException(int error, int integerToken0, string stringToken0)
			: base(error, integerToken0, stringToken0)
		{
		}
	}

	/// <summary>Thrown when the operation was stopped.</summary>
	public class ControllerStoppedException : ControllerException
	{
		/// <summary>Initializes a new instance of the <see cref="ControllerStoppedException" /> class.</summary>
		public ControllerStoppedException(int error, int integerToken0, string stringToken0)
			: base(error, integerToken0, stringToken0)
		{
		}
	}

	/// <summary>Thrown when an axis fault occurred.</summary>
	public class ControllerAxisFaultException : ControllerException
	{
		/// <summary>Initializes a new instance of the <see cref="ControllerAxisFaultException" /> class.</summary>
		public ControllerAxisFaultException(int error, int integerToken0, string stringToken0)
			: base(error, integerToken0, stringToken0)
		{
		}
	}

	/// <summary>Thrown when an axis was aborted.</summary>
	public class ControllerAxisAbortException : ControllerException
	{
		/// <summary>Initializes a new instance of the <see cref="ControllerAxisAbortException" /> class.</summary>
		public ControllerAxisAbortException(int error, int integerToken0, string stringToken0)
			: base(error, integerToken0, stringToken0)
		{
		}
	}
}
