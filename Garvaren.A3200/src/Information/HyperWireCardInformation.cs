using System;

namespace Garvaren.A3200.Information
{
	/// <summary>
	/// Hyper Wire card information object.  This is an immutable object.
	/// </summary>
	public sealed class HyperWireCardInformation : IEquatable<HyperWireCardInformation>
	{
		internal HyperWireCardInformation(Version firmwareVersion)
		{
			if (firmwareVersion == null)
			{
				throw new ArgumentNullException("firmwareVersion");
			}

			this.FirmwareVersion = firmwareVersion;
		}

		/// <summary>
		/// Gets the firmware version of the HyperWire card.
		/// </summary>
		public Version FirmwareVersion
		{
			get;
		}

		/// <summary>
		/// Compare equality between two HyperWireCardInformation objects.
		/// </summary>
		/// <param name="left">The left side.</param>
		/// <param name="right">The right side.</param>
		/// <returns>If the objects are equal.</returns>
		public static bool operator ==(HyperWireCardInformation left, HyperWireCardInformation right)
		{
			// ReferenceEquals avoids recursing into this operator; it also covers both sides being
			// null.
			if (ReferenceEquals(left, right))
			{
				return true;
			}

			// A null right side is handled by Equals.
			if (ReferenceEquals(left, null))
			{
				return false;
			}

			return left.Equals(right);
		}

		/// <summary>
		/// Compare equality between two HyperWireCardInformation objects.
		/// </summary>
		/// <param name="left">The left side.</param>
		/// <param name="right">The right side.</param>
		/// <returns>If the objects are not equal.</returns>
		public static bool operator !=(HyperWireCardInformation left, HyperWireCardInformation right)
		{
			return !(left == right);
		}

		/// <summary>
		/// Strongly typed object comparison.
		/// </summary>
		/// <param name="other">The other object to compare against.</param>
		/// <returns>True if objects are equal.</returns>
		public bool Equals(HyperWireCardInformation other)
		{
			// This goes through the overloaded operator, which settles a null argument by
			// reference checks without calling back here.
			if (other == null)
			{
				return false;
			}

			// FirmwareVersion is never null, because the constructor rejects null.
			return this.FirmwareVersion.Equals(other.FirmwareVersion);
		}

		/// <summary>
		/// Standard object comparison.
		/// </summary>
		/// <param name="obj">The other object to compare against.</param>
		/// <returns>True if objects are equal.</returns>
		public override bool Equals(object obj)
		{
			return this.Equals(obj as HyperWireCardInformation);
		}

		/// <summary>
		/// Gets the hash code of the object.
		/// </summary>
		/// <returns>The hash code of this object.</returns>
		public override int GetHashCode()
		{
			// Hashes the same field equality compares, so equal objects give equal hash codes.
			return this.FirmwareVersion.GetHashCode();
		}
	}
}
