/*
 * Describes a point in time as separate calendar fields, epoch seconds and two text values. The
 * text values are kept internally as UTF-8 byte arrays. The public _String properties encode on
 * set and decode on get, and the _Length properties give the byte count rather than the character
 * count.
 */
using System;
using System.Text;

namespace Garvaren.Automation1.Communication
{
	public class DateTimeInformation
	{
		/// <summary>
		/// Empty arrays by default, so the string getters return an empty string and the lengths
		/// are zero until a value is set.
		/// </summary>
		internal System.Byte[] TimeZone { get; set; } = Array.Empty<System.Byte>();
		internal System.Byte[] DateString { get; set; } = Array.Empty<System.Byte>();

		internal DateTimeInformation() { }

		public DateTimeInformation(System.Int32 second, System.Int32 minute, System.Int32 hour, System.Int32 day, System.Int32 month, System.Int32 year, System.Int64 epochSeconds, System.Int32 dayOfWeek, System.Int32 dayOfYear, System.String timeZone, System.String dateString)
		{
			Second = second;
			Minute = minute;
			Hour = hour;
			Day = day;
			Month = month;
			Year = year;
			EpochSeconds = epochSeconds;
			DayOfWeek = dayOfWeek;
			DayOfYear = dayOfYear;
			TimeZone_String = timeZone;
			DateString_String = dateString;
		}

		public System.Int32 Second { get; internal set; }
		public System.Int32 Minute { get; internal set; }
		public System.Int32 Hour { get; internal set; }
		public System.Int32 Day { get; internal set; }
		public System.Int32 Month { get; internal set; }
		public System.Int32 Year { get; internal set; }
		public System.Int64 EpochSeconds { get; internal set; }
		public System.Int32 DayOfWeek { get; internal set; }
		public System.Int32 DayOfYear { get; internal set; }
		/// <summary>
		/// Counts bytes, so a time zone text holding one two-byte UTF-8 character such as "é"
		/// reports 2, not 1.
		/// </summary>
		internal System.Int32 TimeZone_Length { get { return TimeZone.Length; } }
		public System.String TimeZone_String
		{
			get { return System.Text.Encoding.UTF8.GetString(TimeZone); }
			internal set { TimeZone = System.Text.Encoding.UTF8.GetBytes(value); }
		}
		internal System.Int32 DateString_Length { get { return DateString.Length; } }
		public System.String DateString_String
		{
			get { return System.Text.Encoding.UTF8.GetString(DateString); }
			internal set { DateString = System.Text.Encoding.UTF8.GetBytes(value); }
		}
	}

}
