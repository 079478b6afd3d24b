using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;

using Garvaren.Ensemble.Communication;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Properties;
using Garvaren.Ensemble.Status;

using ParameterPrimitiveType = Garvaren.Ensemble.Parameters.PrimitiveType;

namespace Garvaren.Ensemble {
	/// <summary>Useful utility subroutines.</summary>
	internal static class InternalUtilities {
		/// <summary>Holds a flag that tells a worker thread whether to keep running.</summary>
		public class KeepRunningContainer {
			public bool KeepRunning = true;
		}

		/// <summary>Value delegate.</summary>
		/// <typeparam name="T">Type to give.</typeparam>
		/// <returns>Object.</returns>
		public delegate T ValueDelegate<T>();

		/// <summary>
		/// Works like
		/// <a href="http://msdn.microsoft.com/library/system.action(VS.80).aspx"><c>Action&lt;T&gt;</c></a> but
		/// returns a value of type <typeparamref name="TOut"/>.
		/// </summary>
		/// <typeparam name="TOut">Type of the return value</typeparam>
		/// <param name="ci">CultureInfo to attempt.</param>
		/// <returns>The wanted value.</returns>
		public delegate TOut CultureTry<TOut>(CultureInfo ci);


		#region Arrays
		/// <summary>Inclusive subarray.</summary>
		/// <param name="data"><c>T</c> array to take subarray from</param>
		/// <param name="start"><c>Index</c> to start at?</param>
		/// <param name="end"><c>Index</c> to end at?</param>
		public static T[] SubArray<T>(this T[] data, int start, int end) {
			// Both ends are inclusive: start 2 and end 4 give 3 elements. end equal to start - 1
			// gives an empty array, and a smaller end throws.
			T[] ret = new T[end - start + 1];
			Array.Copy(data, start, ret, 0, end - start + 1);
			return ret;
		}

		public static void FillArray<T>(T[] data, T value) {
			for (int i = 0; i < data.Length; i++) data[i] = value;
		}

		/// <summary>Flip an array.</summary>
		/// <returns>The reversed array.</returns>
		public static T[] Flip<T>(this T[] data) {
			T[] ret = new T[data.Length];
			for (int i = 0; i < data.Length; i++)
				ret[data.Length - i - 1] = data[i];
			return ret;
		}

		#endregion

		#region Collections

		public static void EnsureCapacity<T>(List<T> list,  int capacity) where T : class {
			// Afterwards, the index capacity is valid. For example, Count 3 and capacity 5 adds 3
			// nulls, giving Count 6. When Count is already above capacity, nothing is added.
			if (list.Count <= capacity) list.AddRange(new T[capacity - list.Count + 1]);
		}

		#endregion

		#region Casting

		/// <summary>Casts a double to an int or uint to an int without raising an exception due to casting limitiations
		/// in .Net.</summary>
		/// <param name="value">Value to cast.</param>
		/// <returns>The int equivalent of value.</returns>
		public static int DoubleAsIntOrUIntToInt(double value) {
			// Values above int.MaxValue are treated as uint bit patterns. For example, 3000000000
			// becomes uint 3000000000, whose bits read as int -1294967296.
			return value > int.MaxValue ? BitConverter.ToInt32(BitConverter.GetBytes((uint)value), 0) : (int)value;
		}

		#endregion

		#region Bit Utilities

		/// <summary>Counts the number of bits flipped in \a mask.</summary>
		/// <param name="mask">Mask to count.</param>
		/// <returns>The number of bits flipped.</returns>
		public static int MaskCount(int mask) { return MaskCount(mask, 32); }

		/// <summary>Counts the number of bits flipped in \a mask up to the rightmost \a max bits.</summary>
		/// <param name="mask">Mask to count.</param>
		/// <param name="max">Max bits to count in for consideration.</param>
		/// <returns>The number of bits flipped.</returns>
		public static int MaskCount(int mask, int max) {
			int count = 0;
			// Only the low max bits are counted. For example, mask -1 with max 32 gives 32.
			for (int i = 0; i < max; i++) {
				if ((mask & 0x1) == 0x1) count++;
				mask >>= 1;
			}

			return count;
		}

		#endregion

		#region Parameter Gets from a ParameterValue

		/// <summary>Converts the wrapped enumeration to an object of type <see cref="T:System.Type"/>.</summary>
		/// <param name="primType">Primitive storage type for the parameter.</param>
		/// <returns>Object of type <see cref="T:System.Type"/>.</returns>
		/// <exception cref="T:System.ArgumentException">The <paramref name="primType"/> specified is not implemented.
		/// Check to ensure you are not using an enumeration that did not originate from Ensemble.</exception>
		public static Type GetTypeObjectFromPrimitiveType(ParameterPrimitiveType primType) {
			switch (primType) {
				case ParameterPrimitiveType.Double: return typeof(double);
				case ParameterPrimitiveType.Integer: return typeof(int);
				case ParameterPrimitiveType.Long: return typeof(long);
				case ParameterPrimitiveType.Single: return typeof(float);
				case ParameterPrimitiveType.String: return typeof(string);
				default: throw new ArgumentException(string.Format(Resources.UnknownValueOfEnumeration, typeof(ParameterPrimitiveType).Name, primType));
			}
		}

		#endregion

		/// <summary>Converts a string to its respective primitive value.</summary>
		/// <param name="input">String containing the value to convert.</param>
		/// <param name="primType">Primitive storage type for the string.</param>
		/// <returns>Primitive value of enumerated type.</returns>
		/// <exception cref="T:System.ArgumentException">The <paramref name="primType"/> specified is not implemented.
		/// Check to ensure you are not using an enumeration that did not originate from Ensemble.</exception>
		internal static object ConvertStringToPrimitive(string input, ParameterPrimitiveType primType, CultureInfo culture) {
			switch (primType) {
				case ParameterPrimitiveType.Double: return double.Parse(input, culture.NumberFormat);
				case ParameterPrimitiveType.Integer: return int.Parse(input, culture.NumberFormat);
				case ParameterPrimitiveType.Long: return long.Parse(input, culture.NumberFormat);
				case ParameterPrimitiveType.Single: return float.Parse(input, culture.NumberFormat);
				case ParameterPrimitiveType.String: return input;
				default: throw new ArgumentException(string.Format(Resources.UnknownValueOfEnumeration, typeof(ParameterPrimitiveType).Name, primType));
			}
		}

		#region Mask-Index Conversions

		/// <summary>Calculates the index of the first flipped bit of \a mask.</summary>
		/// <param name="mask">Mask to evalutate.</param>
		/// <returns>0-based index of the first flipped bit of \a mask.</returns>
		public static int Mask2Index(int mask) { return Mask2Index(mask, 32); }

		/// <summary>Calculates the index of the first flipped bit of \a mask while only considering the rightmost
		/// \a max bits.</summary>
		/// <param name="mask">Mask to evalutate.</param>
		/// <param name="max">Maximum number of bits of \a mask to consider.</param>
		/// <returns>0-based index of the first flipped bit of \a mask.</returns>
		public static int Mask2Index(int mask, int max) {
			// This returns the lowest set bit: mask 12 (binary 1100) gives 2. It returns -1 when
			// none of the low max bits is set.
			for (int i = 0, j = 1; i < max; i++, j <<= 1)
				if ((mask & j) != 0)
					return i;
			return -1;
		}
		#endregion

		/// <summary>Writes an array to a string in a nicer format.</summary>
		/// <param name="arr">Array to format.</param>
		public static string ArrayToPrettyString(Array arr) {
			StringBuilder retval = new StringBuilder();
			if (arr != null) {
				foreach (object o in arr) {
					if (o is Array) {
						retval.Append("{");
						retval.Append(ArrayToPrettyString(o as Array));
						retval.Append("},");
					}
					else {
						// Every leaf element must convert to float, or this throws. Each value,
						// including the last, is followed by a comma.
						retval.Append(Convert.ToSingle(o));
						retval.Append(",");
					}
				}
			}
			else retval.Append("__NULL__");

			return retval.ToString();
		}

		/// <summary>Converts an array to a string.</summary>
		/// <param name="objects">Array to convert to a string.</param>
		/// <returns>A pretty string.</returns>
		/// <remarks><para>Simply calls <c>ToString()</c> on each element and concatenates the strings.</para></remarks>
		public static string ArrayToString(Array objects) {
			StringBuilder retVal = new StringBuilder();

			foreach (var obj in objects)
				retVal.Append(obj);

			return retVal.ToString();
		}

		#region Embedded Resource Streams

		public static Stream GetEmbeddedStream(string name) 
			{ return Assembly.GetExecutingAssembly().GetManifestResourceStream(name); }

		#endregion

		#region File Deletion Helpers

		/// <summary>Runs through \a fileNameBase + each ending in \a endings calling DeleteFile(string)
		/// with each.</summary>
		/// <param name="fileNameBase">Base file name. Examples: "MapGlobalVariables", "MapTask0", etc.</param>
		/// <param name="endings">Endings to try. Examples: ".txt", ".xml", ".*", etc.</param>
		public static void DeleteFiles(string fileNameBase, string[] endings) {
			foreach (string ending in endings) {
				string fileName = fileNameBase + ending;
				DeleteFile(fileName);
			}
		}

		/// <summary>Deletes \a fileName if it exists.</summary>
		/// <param name="fileName">File to delete.</param>
		/// <remarks>Clears the read-only flag if it is on.</remarks>
		public static void DeleteFile(string fileName) {
			if (File.Exists(fileName)) {
				// The read-only flag is cleared first, because File.Delete throws on read-only
				// files.
				File.SetAttributes(fileName, File.GetAttributes(fileName) & (~FileAttributes.ReadOnly));
				File.Delete(fileName);
			}
		}

		#endregion

		#region XmlNodes and XmlElements Utilities

		/// <summary>Finds the first element at or after \a xnCurr among its siblings.</summary>
		/// <param name="xnCurr">Node to start at.</param>
		/// <returns>New XmlElements or <c>null</c> if there are no more.</returns>
		public static XmlElement FindNextElement(XmlNode xnCurr) {
			// xnCurr itself is returned when it is already an element. Text, comment and
			// whitespace siblings are skipped.
			for (; xnCurr != null && !(xnCurr is XmlElement); xnCurr = xnCurr.NextSibling) ;
			return xnCurr as XmlElement;
		}

		#region Modifications

		/// <summary>Quickly creates an attribute with the value specified.</summary>
		/// <param name="xmlDoc">Source document.</param>
		/// <param name="qualifiedName">Attribute name to create.</param>
		/// <param name="value">Element value for returned attribute.</param>
		/// <returns>The new attribute.</returns>
		public static XmlAttribute CreateAttributeWithValue(XmlDocument xmlDoc, string qualifiedName, string value) {
			XmlAttribute ret = xmlDoc.CreateAttribute(qualifiedName);
			ret.Value = value;
			return ret;
		}

		#endregion

		#endregion

		#region Misc .Net Characteristics Hack

		public static T EnumTo<T>(Enum value) {
			// The enum value goes through its underlying integral type first. For example, an
			// int-backed enum with value 3 can become a long 3.
			return (T)Convert.ChangeType(Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType())), typeof(T));
		}

		public static string AlwaysEnUsToString(object obj) {
			// False ignores user overrides, so the decimal separator is always a period. "r" gives
			// text that parses back to the same double or float.
			CultureInfo ci = new CultureInfo("en-US", false);
			if (obj is double) return ((double)obj).ToString("r", ci);
			if (obj is float) return ((float)obj).ToString("r", ci);
			return obj.ToString();
		}

		public static IntPtr IncrementPointer(IntPtr baseAddress, Type offsetType) {
			if (offsetType == null) throw new ArgumentNullException("offsetType");
			return IncrementPointer(baseAddress, Marshal.SizeOf(offsetType));
		}

		public static IntPtr IncrementPointer(IntPtr baseAddress, long offset) {
			// ToInt64 works for both 32-bit and 64-bit pointers. The sum is not range-checked.
			long original = baseAddress.ToInt64();
			return new IntPtr(original + offset);
		}

		#endregion

		#region Object/Output Processing

		[Conditional("DEBUG")]
		public static void OutputMyInfo(object o) { OutputMyInfo(o, true); }
		[Conditional("DEBUG")]
		public static void OutputMyInfo(object o, bool fields) { OutputMyInfo(o, "", fields); }
		[Conditional("DEBUG")]
		public static void OutputMyInfo(object o, string offset) { OutputMyInfo(o, offset, true); }
		[Conditional("DEBUG")]
		public static void OutputMyInfo(object o, string offset, bool fields) {
			if (o == null) {
				Console.WriteLine("__NULL__");
				return;
			}
			if (o is IEnumerable && !(o is string)) {
				int idx = 0;
				foreach (object item in o as IEnumerable) {
					Console.WriteLine(offset + "[" + idx++ + "] : ");
				}
			}
			else if (o is IDictionary) {
				foreach (object key in (o as IDictionary).Keys) {
					Console.WriteLine(offset + key.ToString() + " :");
				}
			}
			if (o is Array) {
				int elementIndex = 0;
				foreach (object element in o as Array) {
					Console.WriteLine(offset + "[" + elementIndex++ + "] :");
				}
			}
			else {
				if (o is string) {
					Console.Write(offset);
					Console.WriteLine(o);
					return;
				}
				if (object.ReferenceEquals(o.GetType().Assembly, Assembly.GetExecutingAssembly()) && !o.GetType().IsEnum) {
					foreach (PropertyInfo info in o.GetType().GetProperties()) {
						if (info.CanRead && (info.GetIndexParameters().Length == 0))
							Console.WriteLine(offset + info.Name + " : ");
					}
					if (fields) {
						foreach (FieldInfo info2 in o.GetType().GetFields())
							Console.WriteLine(offset + info2.Name + " : ");
					}
				}
				else {
					Console.Write(offset);
					Console.WriteLine(o);
				}
			}
		}

		#endregion

			#region Drivers/Resettings Watching
			/// <summary>Watches for the resetting and reset events of the controller.
			/// Runs indefinitely until <paramref name="keepRunning"/> is set false.</summary>
			/// <param name="resettingName">The name of the resetting event to open.</param>
			/// <param name="resetName">The name of the reset event to open.</param>
			/// <param name="resettingCode">The code to execute when the resetting event arises.
			/// <see langword="null"/> to ignore.</param>
			/// <param name="resetCode">The code to execute when the reset event arises. 
			/// <see langword="null"/> to ignore.</param>
			/// <param name="millisecondsTimeout">Number of milliseconds to wait in between checking if
			/// <paramref name="resetName"/> and/or <paramref name="resettingName"/> have been signaled.
			/// (This is essentially a polling rate.)</param>
			/// <param name="keepRunning">An external indicator for whether the thread exists.</param>
			/// <returns>The thread that will run this.</returns>
			/// <exception cref="T:System.Threading.WaitHandleCannotBeOpenedException"><paramref name="resettingName"/>
			/// and/or <paramref name="resetName"/> does not name an existing system-wide event.</exception>
			public static Thread ControllerResetWaiter(
				string resettingName, string resetName,
				ThreadStart resettingCode, ThreadStart resetCode,
				int millisecondsTimeout, KeepRunningContainer keepRunning
			) {
				var resettingHandle = EventWaitHandle.OpenExisting(resettingName);
				var resetHandle = EventWaitHandle.OpenExisting(resetName);
				ThreadStart mainDoWork = new ThreadStart(() => {
					try {
						// Each pass handles one cycle: wait for resetting, run resettingCode, wait
						// for reset, then run resetCode.
						while (keepRunning.KeepRunning) { // This while loop is unusual. Be careful if you modify it
							// WaitOne returns false on timeout, so the flag is checked again every
							// millisecondsTimeout. With 100 ms, stopping takes up to about 100 ms.
							while (keepRunning.KeepRunning && !resettingHandle.WaitOne(millisecondsTimeout)) { } // Resetting
							// This exits before resettingCode when the loop was stopped while
							// idle, so no unmatched reset is raised.
							if (!keepRunning.KeepRunning) return;

							try { // Resetting...
								if (resettingCode != null) resettingCode();

								while (keepRunning.KeepRunning && !resetHandle.WaitOne(millisecondsTimeout)) { } // Resetting...Awaiting Reset...
							}
							finally { // Resetting...Awaiting Reset...Reset
								if (resetCode != null) resetCode();
							}
						}
					}
					finally { // Thread exiting
						resettingHandle.Close();
						resetHandle.Close();
					}
				});
				// The worker runs with the UI culture of the thread that created it, so resource
				// strings raised from it match the caller.
				Thread retVal = new Thread(WrapDelegateForCulture(mainDoWork));
				retVal.Name = string.Format("Reset/Resetting ({0}, {1})", resettingName, resetName);
				// As a background thread it does not keep the process alive if stopResetThread is
				// never called.
				retVal.IsBackground = true;
				retVal.Start();
				return retVal;
			}
			#endregion

			#region New CPI Stuffs
			/// <summary>Replaces \a startDelegate with a new anonymous method wrapped that executes \a startDelegate with a new
			/// <see cref="P:System.Threading.Thread.CurrentUICulture"/> gotten from
			/// <see cref="P:System.Threading.Thread.CurrentThread"/>. Then, resets the UI culture to what it was
			/// originally.</summary>
			/// <param name="startDelegate">Thread start delegate to wrap.</param>
			/// <returns>The new thread start delegate.</returns>
			/// <exception cref="T:System.ArgumentNullException"><paramref name="startDelegate"/> is
			/// <see langword="null"/>.</exception>
			public static ThreadStart WrapDelegateForCulture(ThreadStart startDelegate) {
				if (startDelegate == null) throw new ArgumentNullException("startDelegate");
				// The culture is captured when the delegate is wrapped, not when it runs. The
				// worker's own culture is put back afterwards.
				CultureInfo callingThreadUICulture = Thread.CurrentThread.CurrentUICulture;
				return new ThreadStart(() => {
					CultureInfo currCulture = Thread.CurrentThread.CurrentUICulture;
					try {
						Thread.CurrentThread.CurrentUICulture = callingThreadUICulture;
						startDelegate();
					} finally {
						Thread.CurrentThread.CurrentUICulture = currCulture;
					}
				});
			}

			/// <summary>Validates a task id.</summary>
			/// <param name="taskId">The task id to validate.</param>
			/// <returns><paramref name="taskId"/> if it is defined; otherwise <c>null</c>.</returns>
			/// <exception cref="T:System.ArgumentNullException"><paramref name="taskId"/> was <c>null</c>.</exception>
			public static TaskId? ValidateTaskId(TaskId? taskId) {
				if (!taskId.HasValue) throw new ArgumentNullException("taskId");
				// An undefined value gives null rather than an exception. Only a missing value
				// throws.
				return Enum.IsDefined(typeof(TaskId), taskId) ? taskId : null;
			}
			#endregion

			#region Culture


			/// <summary>Tries to invoke \a work using a bunch of different
			/// <see href="CultureInfo"/>.</summary>
			/// <typeparam name="TOut">Type that <paramref name="work"/> will return</typeparam>
			/// <param name="work">Work to do.</param>
			/// <param name="ci">The <see href="CultureInfo"/> to start with.</param>
			/// <returns>A <typeparamref name="TOut"/> object from <paramref name="work"/> using <paramref name="ci"/>,
			///	the culture's parent, or <see langword="en-US"/>. <see langword="null"/> if it gives up.</returns>
			public static TOut TryCultures<TOut>(CultureTry<TOut> work, CultureInfo ci) where TOut : class {
				CultureInfo usCulture = new CultureInfo("en-US", false);
				List<CultureInfo> possibleCultures = new List<CultureInfo>();
				possibleCultures.Add(ci);
				// The parent is tried only for specific cultures. For example, "de-DE" falls back
				// to "de", but "de" alone adds nothing.
				if (ci.TwoLetterISOLanguageName != ci.Name) possibleCultures.Add(ci.Parent);
				// en-US is added last unless it is already the starting culture.
				if (ci.LCID != usCulture.LCID) possibleCultures.Add(usCulture);
				return TryCultures(work, possibleCultures);
			}

			public static TOut TryCultures<TOut>(CultureTry<TOut> work, IEnumerable<CultureInfo> cis) where TOut : class {
				TOut retVal = null;
				// The first non-null result wins. The result is null if every culture returns null
				// or the list is empty.
				foreach (CultureInfo currCulture in cis) if (null != (retVal = work(currCulture))) return retVal;
				return retVal;
			}
			#endregion

			/// <summary>
			/// The operation runs on a pool thread with the caller's UI culture while this thread
			/// polls progress every 10 ms. Only increasing values of the wanted progress type are
			/// reported, and 100 is always reported at the end.
			/// </summary>
			public static T ExecuteAsynch<T>(object sender, ValueDelegate<T> operation, ProgressType wantedProgressType, object semaphore, ProgressChangedEventHandler progressChangedEventHandler) {
				CultureInfo callingThreadUICulture = Thread.CurrentThread.CurrentUICulture;
				ValueDelegate<T> wrappedOperation = delegate {
					CultureInfo currCulture = Thread.CurrentThread.CurrentUICulture;
					try {
						Thread.CurrentThread.CurrentUICulture = callingThreadUICulture;
						return operation();
					}
					finally {
						Thread.CurrentThread.CurrentUICulture = currCulture;
					}
				};
				IAsyncResult asyncResult;
				// The lock is held for the whole run, so calls that pass the same semaphore object
				// execute one at a time.
				lock (semaphore) {
					asyncResult = wrappedOperation.BeginInvoke(null, null);
					double lastProgress = -1;
					while (!asyncResult.IsCompleted) {
						double currProgress = 0;
						ProgressType currProgressType;
						Wrapper.dllGetStatusBar(out currProgressType, out currProgress);
						if (currProgress > lastProgress && currProgressType == wantedProgressType) {
							if (progressChangedEventHandler != null) progressChangedEventHandler(sender, new ProgressChangedEventArgs((int)currProgress, null));
							lastProgress = currProgress;
						}
						Thread.Sleep(10);
					}
				}
				// EndInvoke rethrows any exception from the operation. In that case the final 100
				// report is skipped.
				T retVal = wrappedOperation.EndInvoke(asyncResult);
				if (progressChangedEventHandler != null) progressChangedEventHandler(sender, new ProgressChangedEventArgs(100, null));
				return retVal;
			}
	}
}

namespace Garvaren {
	/// <summary>Just a specialization of DisplayName to taste.</summary>
	[AttributeUsage(AttributeTargets.All)]
	internal class CustomDisplayNameAttribute : DisplayNameAttribute {
		public CustomDisplayNameAttribute() : base() { }
		public CustomDisplayNameAttribute(string displayName) : base(displayName) { }
	}
}
