/*
 * Carries a client's id and two access flags, read-only to outside code. The public constructor
 * sets all three, while the internal one leaves them at 0 and false.
 */
using System;

namespace Garvaren.Automation1.Communication
{
	public class ClientPermissions
	{
		internal ClientPermissions() { }

		public ClientPermissions(System.Int32 clientId, System.Boolean isAccessControlEnabled, System.Boolean isSystemAdmin)
		{
			ClientId = clientId;
			IsAccessControlEnabled = isAccessControlEnabled;
			IsSystemAdmin = isSystemAdmin;
		}

		public System.Int32 ClientId { get; internal set; }
		public System.Boolean IsAccessControlEnabled { get; internal set; }
		public System.Boolean IsSystemAdmin { get; internal set; }
	}

}
