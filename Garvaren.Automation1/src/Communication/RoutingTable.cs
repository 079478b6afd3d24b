using Garvaren.Automation1.Communication.ClientServer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvaren.Automation1.Communication
{
	// RoutingTable is a thread safe class to keep track of
	// RoutingKeys for each client.  This is used on the server-side
	// to keep track of which clients belong to certain applications and
	// facilitate client-specific message routing.
	public class RoutingTable
	{
		/// <summary>
		/// Every read and write of both dictionaries goes through this one lock, which keeps them
		/// consistent with each other.
		/// </summary>
		private readonly object routingLock = new object();

		// All actions in the RoutingTable are mirrored
		// across these two containers.  They are updated
		// atomically in all calls in this class.
		private readonly Dictionary<RoutingKey, IReadOnlyList<int>> routingTable =
			new Dictionary<RoutingKey, IReadOnlyList<int>>();
		/// <summary>
		/// Reverse index of the routing table. A client has an entry only while it holds at least
		/// one key, and that key set is never left empty.
		/// </summary>
		private readonly Dictionary<int, HashSet<RoutingKey>> clientRegistrations =
			new Dictionary<int, HashSet<RoutingKey>>();

		// Registers a client as the only client at a RoutingKey
		// Returns true if the registration was successful
		// Returns false if another client is already registered
		public bool TryRegisterClientForSingleton(int clientId, RoutingKey routingKey)
		{
			lock (routingLock)
			{
				// If the key already exists, nothing changes. The call succeeds only if this same
				// client is the sole registrant, so repeating it for the same client returns true.
				if (routingTable.TryGetValue(routingKey, out IReadOnlyList<int> clients))
				{
					return clients.Count == 1 && clients[0] == clientId;
				}

				RegisterClientFor(clientId, routingKey);
				return true;
			}
		}

		// Registers a client for a RoutingKey
		public void RegisterClientFor(int clientId, RoutingKey routingKey)
		{
			lock (routingLock)
			{
				// First deal with the RoutingKey portion
				if (routingTable.TryGetValue(routingKey, out IReadOnlyList<int> clients))
				{
					// If the client is already registered, we don't need to do
					// any additional work
					if (clients.Contains(clientId))
					{
						// Duplicate registration does nothing, so each client appears at most once
						// per key.
						return;
					}

					// Clone the current registered clients, add the new one,
					// and update the lookup table
					var newClients = new List<int>(clients);
					newClients.Add(clientId);
					routingTable[routingKey] = newClients;
				}
				else
				{
					var newClients = new List<int>();
					newClients.Add(clientId);
					routingTable.Add(routingKey, newClients);
				}

				// Now deal with the clientId portion
				if (clientRegistrations.TryGetValue(clientId, out HashSet<RoutingKey> registeredRoutingKeys))
				{
					registeredRoutingKeys.Add(routingKey);
				}
				else
				{
					var newRoutingKeys = new HashSet<RoutingKey>();
					newRoutingKeys.Add(routingKey);
					clientRegistrations.Add(clientId, newRoutingKeys);
				}
			}
		}

		// Unregisters a client for a RoutingKey
		public void UnregisterClientFor(int clientId, RoutingKey routingKey)
		{
			lock (routingLock)
			{
				// First deal with the clientId portion
				if (!clientRegistrations.TryGetValue(clientId, out HashSet<RoutingKey> routingKeysForClient)
					|| !routingKeysForClient.Contains(routingKey))
				{
					// Unregistering a client or key that is not registered does nothing.
					return;
				}

				routingKeysForClient.Remove(routingKey);
				if (routingKeysForClient.Count == 0)
				{
					// Drops an empty key set so the rule that a registered client has keys still
					// holds.
					clientRegistrations.Remove(clientId);
				}

				// Now deal with the RoutingKey portion
				var clientsForRoutingKey = new List<int>(GetClientsFor(routingKey)
					.Where(id => id != clientId));

				// If the RoutingKey is now empty, remove the whole entry
				if (clientsForRoutingKey.Count == 0)
				{
					// Removing the key entirely means an unknown key and an emptied key both read
					// back as an empty list.
					routingTable.Remove(routingKey);
				}
				else
				{
					// Otherwise, update it
					routingTable[routingKey] = clientsForRoutingKey;
				}
			}
		}

		// Removes a client from all RoutingKeys
		// This cleanup routine is useful when a client disconnects
		public void RemoveClient(int clientId)
		{
			lock (routingLock)
			{
				// First deal with the clientId portion
				if (!clientRegistrations.TryGetValue(clientId, out HashSet<RoutingKey> routingKeysForClient))
				{
					// A client with no registrations does nothing here, so repeated disconnect
					// cleanup is harmless.
					return;
				}

				// Note that we can skip "Unregistering" individual routing keys since we're already
				// going to remove the registration entirely.
				clientRegistrations.Remove(clientId);

				// Now deal with the RoutingKey portion
				foreach (var routingKey in routingKeysForClient)
				{
					var clientsForRoutingKey = new List<int>(GetClientsFor(routingKey)
						.Where(id => id != clientId));

					// If the RoutingKey is now empty, remove the whole entry
					if (clientsForRoutingKey.Count == 0)
					{
						routingTable.Remove(routingKey);
					}
					else
					{
						// Otherwise, update it
						routingTable[routingKey] = clientsForRoutingKey;
					}
				}
			}
		}

		// Gets all clients registered for a RoutingKey
		public IReadOnlyList<int> GetClientsFor(RoutingKey routingKey)
		{
			lock (routingLock)
			{
				if (routingTable.TryGetValue(routingKey, out IReadOnlyList<int> clients))
				{
					// Returns the stored list itself. This is acceptable because writers always
					// replace lists and never change them in place.
					return clients;
				}
				// An unknown key gives an empty list, never null.
				return Array.Empty<int>();
			}
		}
	}
}
