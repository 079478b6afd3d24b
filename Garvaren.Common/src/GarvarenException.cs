using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Garvaren.Common
{
	/// <summary>
	/// Serializable together with the protected (info, context) constructor lets instances be
	/// deserialized. Derived exceptions need the same constructor.
	/// </summary>
	[Serializable]
	public class GarvarenException : Exception
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public GarvarenException() : base()
		{
		}

		/// <summary>
		/// Parameterized constructor.
		/// </summary>
		/// <param name="message"></param>
		public GarvarenException( string message ) : base( message )
		{
		}

		/// <summary>
		/// Parameterized constructor.
		/// </summary>
		/// <param name="message"></param>
		/// <param name="innerException"></param>
		public GarvarenException( string message, Exception innerException ) : base( message, innerException )
		{
		}

		/// <summary>
		/// Parameterized constructor.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[SecurityPermission( SecurityAction.LinkDemand )]
		protected GarvarenException( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{
		}
	}
}
