/*
 * Holds a file timestamp as seven separate integer fields, from year down to millisecond. Values
 * are stored as given with no range check, so a month of 13 would be kept unchanged.
 */
using System;

namespace Garvaren.Automation1.Communication
{
	public class FileDateTime
	{
		internal FileDateTime() { }

		public FileDateTime(System.Int32 year, System.Int32 month, System.Int32 day, System.Int32 hour, System.Int32 minute, System.Int32 second, System.Int32 millisecond)
		{
			Year = year;
			Month = month;
			Day = day;
			Hour = hour;
			Minute = minute;
			Second = second;
			Millisecond = millisecond;
		}

		public System.Int32 Year { get; internal set; }
		public System.Int32 Month { get; internal set; }
		public System.Int32 Day { get; internal set; }
		public System.Int32 Hour { get; internal set; }
		public System.Int32 Minute { get; internal set; }
		public System.Int32 Second { get; internal set; }
		public System.Int32 Millisecond { get; internal set; }
	}

}
