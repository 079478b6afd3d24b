using System;
using Garvaren.Common;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Information;

namespace Garvaren.Ensemble.Communication
{
	/// <summary>
	/// Class defining network node address
	/// </summary>
	public class NetworkNodeAddress : INamed<String>
	{
		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		/// <param name="name">Name of the node.</param>
		/// <param name="commType">Communication type of the node.</param>
		internal NetworkNodeAddress(String name, CommunicationType commType)
		{
			this.commType = commType;
			this.name = name;
		}
		#endregion

		#region Properties
		private String name;

		/// <summary>
		/// Name of the node.
		/// </summary>
		public virtual String Name
		{
			get { return name; }
			internal set { this.name = value; }
		}

		private CommunicationType commType;

		/// <summary>
		/// Gets the connection type of the node.
		/// </summary>
		public virtual CommunicationType CommunicationType
		{
			get { return this.commType; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// </summary>
		/// <param name="obj">Object to compare to.  Can be null.</param>
		/// <returns>True if the fields are the same, false otherwise.</returns>
		public override Boolean Equals(Object obj)
		{
			if (obj is NetworkNodeAddress) {
				NetworkNodeAddress value = (obj as NetworkNodeAddress);
				// Two addresses are equal when both name and communication type match.
				return (value.name == this.name) && (value.commType == this.commType);
			} else {
				return false;
			}
		}

		/// <summary>
		/// Returns a hash code for the current Object.
		/// </summary>
		/// <returns>An integer hash code.</returns>
		public override Int32 GetHashCode()
		{
			// The hash is based on name and communication type, matching Equals.
			return (this.name == null ? 0 : this.name.GetHashCode()) ^ this.commType.GetHashCode();
		}
		#endregion
	}//NetworkNodeAddress
}//namespace
