using System;
using System.Text;

namespace Garvaren.A3200.SystemDLLWrapper
{
	/// <summary>
	/// Passes text to and from the native library as zero-terminated UTF-8 bytes.
	/// </summary>
	internal static class Utf8MarshalHelper
	{
		/// <summary>
		/// Returns a zero-filled buffer holding the builder's text as UTF-8, as large as the builder's
		/// capacity and never smaller than the text with its terminator; no builder gives no buffer.
		/// </summary>
		public static byte[] GetByteBufferFromStringBuilder(StringBuilder builder)
		{
			if (builder == null)
				return null;
			byte[] text = Encoding.UTF8.GetBytes(builder.ToString());
			byte[] buffer = new byte[Math.Max(builder.Capacity, text.Length + 1)];
			Array.Copy(text, buffer, text.Length);
			return buffer;
		}

		/// <summary>
		/// Replaces the builder's text with the UTF-8 text in the buffer, up to its first zero byte.
		/// </summary>
		public static void SetStringBuilderToUtf8Bytes(StringBuilder builder, byte[] buffer)
		{
			if (builder == null)
				return;
			int length = Array.IndexOf(buffer, (byte)0);
			builder.Length = 0;
			builder.Append(Encoding.UTF8.GetString(buffer, 0, length < 0 ? buffer.Length : length));
		}
	}
}
