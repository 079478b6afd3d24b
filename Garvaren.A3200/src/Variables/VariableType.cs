using System;

using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Variables
{
	/// <summary>
	/// Members take implicit values by position, so new types belong at the end to keep existing
	/// numeric values stable. The later sized integer and Single members sit beside the older named
	/// types such as SInt and Real rather than replacing them, so both sets stay valid choices.
	/// </summary>
	public enum VariableType
	{
		/// <summary>
		/// Controller double data type.
		/// </summary>
		[CustomDisplayName("Double")]
		Double,

		/// <summary>
		/// Controller string data type.
		/// </summary>
		[CustomDisplayName("String")]
		String,

		/// <summary>
		/// Controller bit data type.
		/// </summary>
		[CustomDisplayName("Bit")]
		Bit,

		/// <summary>
		/// Controller bool data type.
		/// </summary>
		[CustomDisplayName("Bool")]
		Bool,

		/// <summary>
		/// Controller byte data type.
		/// </summary>
		[CustomDisplayName("Byte")]
		Byte,

		/// <summary>
		/// Controller word data type.
		/// </summary>
		[CustomDisplayName("Word")]
		Word,

		/// <summary>
		/// Controller DWord data type.
		/// </summary>
		[CustomDisplayName("DWord")]
		DWord,

		/// <summary>
		/// Controller SInt data type.
		/// </summary>
		[CustomDisplayName("SInt")]
		SInt,

		/// <summary>
		/// Controller Int data type.
		/// </summary>
		[CustomDisplayName("Int")]
		Int,

		/// <summary>
		/// Controller DInt data type.
		/// </summary>
		[CustomDisplayName("DInt")]
		DInt,

		/// <summary>
		/// Controller USInt data type.
		/// </summary>
		[CustomDisplayName("USInt")]
		USInt,

		/// <summary>
		/// Controller UInt data type.
		/// </summary>
		[CustomDisplayName("UInt")]
		UInt,

		/// <summary>
		/// Controller UDInt data type.
		/// </summary>
		[CustomDisplayName("UDInt")]
		UDInt,

		/// <summary>
		/// Controller Real data type.
		/// </summary>
		[CustomDisplayName("Real")]
		Real,

		/// <summary>
		/// Controller LReal data type.
		/// </summary>
		[CustomDisplayName("LReal")]
		LReal,

		/// <summary>
		/// Virtual binary IO data type.
		/// </summary>
		[CustomDisplayName("Virtual Binary IO")]
		VirtualBinaryIO,

		/// <summary>
		/// Virtual register IO data type.
		/// </summary>
		[CustomDisplayName("Virtual Register IO")]
		VirtualRegisterIO,

		/// <summary>
		/// An 8-bit signed integer.
		/// </summary>
		[CustomDisplayName("Int 8")]
		Int8,

		/// <summary>
		/// A 16-bit signed integer.
		/// </summary>
		[CustomDisplayName("Int 16")]
		Int16,

		/// <summary>
		/// A 32-bit signed integer.
		/// </summary>
		[CustomDisplayName("Int 32")]
		Int32,

		/// <summary>
		/// An 8-bit unsigned integer.
		/// </summary>
		[CustomDisplayName("UInt 8")]
		UInt8,

		/// <summary>
		/// A 16-bit unsigned integer.
		/// </summary>
		[CustomDisplayName("UInt 16")]
		UInt16,

		/// <summary>
		/// A 32-bit unsigned integer.
		/// </summary>
		[CustomDisplayName("UInt 32")]
		UInt32,

		/// <summary>
		/// A 32-bit floating point value.
		/// </summary>
		[CustomDisplayName("Single")]
		Single
	}

	/// <summary>
	/// Signature shared by the get and set calls for virtual I/O words. The data array carries
	/// numWords shorts starting at startWord, so it needs at least numWords elements, and the call
	/// reports its outcome through the returned ErrorData. The handle is passed through unchanged.
	/// </summary>
	internal delegate ErrorData VirtualBinaryGetSetDelegate(System.IntPtr handle, int startWord, short[] data, int numWords);
}
