namespace Garvaren.Automation1.DotNet
{
	using System;

	/// <summary>
	/// Represents file that defines how calibration data is applied to an axis.
	/// </summary>
	public class CalibrationFile : ConfigurationItem
	{
		/// <summary>
		/// Stores the complete calibration source.
		/// </summary>
		private readonly byte[] contents;

		/// <summary>
		/// Create a new instance of the CalibrationFile with the specified contents.
		/// </summary>
		/// <param name="contents">The contents of the file.</param>
		/// <exception cref="ArgumentNullException"><paramref name="contents"/> is null.</exception>
		public CalibrationFile(byte[] contents)
		{
			if (contents == null)
			{
				throw new ArgumentNullException(nameof(contents));
			}

			// The array is cloned on the way in and on every read, so neither the caller's array
			// nor a returned array can change the stored contents.
			this.contents = (byte[])contents.Clone();
		}

		/// <summary>
		/// Gets the raw contents of the file.
		/// </summary>
		public byte[] Contents
		{
			get { return (byte[])this.contents.Clone(); }
		}

		/// <summary>
		/// Returns a byte representation of this item.
		/// </summary>
		/// <returns>Returns a byte representation of this item.</returns>
		internal override byte[] GetBytes()
		{
			// Goes through Contents, so each call returns a fresh copy.
			return this.Contents;
		}
	}
}
