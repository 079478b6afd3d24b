namespace Garvaren.A3200
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using System.Reflection.Emit;
    using System.Text;
    using System.Threading;
    using System.Xml;

    using Garvaren.A3200.Parameters;
    using Garvaren.A3200.Properties;
    using Garvaren.A3200.Information;

    using Microsoft.Win32.SafeHandles;

    using SystemDLLWrapper;
    using Garvaren.A3200.Exceptions;

    /// <summary>
    /// Utilities that are only needed internally.
    /// </summary>
    internal static class InternalUtilities
    {
        #region Array Subset

        /// <summary>
        /// Gets the subset of the array `data' from index `start' to index `end', both inclusive.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static T[] SubArray<T>(T[] data, int start, int end)
        {
            // Both bounds are inclusive: start 2 and end 4 give three elements. An end of start -
            // 1 gives an empty array, and Array.Copy throws when the range leaves the source.
            T[] result;
            result = new T[end - start + 1];
            Array.Copy(data, start, result, 0, end - start + 1);
            return result;
        }

        #endregion

        #region Array Fill

        /// <summary>
        /// Fills the contents of the array with value
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <param name="value"></param>
        public static void FillArray<T>(T[] data, T value)
        {
            for (int i = 0; i < data.Length; ++i)
                data[i] = value;
        }

        #endregion

        #region Array Flip

        /// <summary>
        /// Flips the contents of the array
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        public static T[] Flip<T>(T[] data)
        {
            // Returns a new array and leaves the input unchanged, so [1, 2, 3] becomes [3, 2, 1].
            T[] flipped = new T[data.Length];

            for (int i = 0; i < data.Length; ++i)
            {
                flipped[(data.Length - i) - 1] = data[i];
            }

            return flipped;
        }

        #endregion

        #region EnsureCapacity

        /// <summary>
        /// Ensures that the list is able to hold at least as many elements as specified by the 'capacity' parameter.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="capacity"></param>
        public static void EnsureCapacity<T>(List<T> list, int capacity) where T : class
        {
            // Afterwards the list holds at least capacity + 1 entries, so index 'capacity' is
            // valid. With Count 3 and capacity 5, three nulls are added for a Count of 6. Longer
            // lists are left as they are.
            if (list.Count <= capacity)
                list.AddRange(new T[capacity - list.Count + 1]);
        }

        #endregion

        #region OutputMyInfo

        /// <summary>
        /// Outputs to console the properties which are accessable through the reflection API.  This is a
        /// debug aid since it will output information about public data.
        /// </summary>
        /// <param name="o">The object to send into to this function.</param>
        [Conditional("DEBUG")]
        public static void OutputMyInfo(object o) { OutputMyInfo(o, false); }

        /// <summary>
        /// Outputs to console the properties which are accessable through the reflection API.  This is a
        /// debug aid since it will output information about public data.
        /// </summary>
        /// <param name="o">The object to send into to this function.</param>
        /// <param name="fields">Whether fields should be shown or not.</param>
        [Conditional("DEBUG")]
        public static void OutputMyInfo(object o, bool fields) { OutputMyInfo(o, "    ", fields); }

        /// <summary>
        /// Outputs to console the properties which are accessable through the reflection API.  This is a
        /// debug aid since it will output information about public data.
        /// </summary>
        /// <param name="o">The object to send into to this function.</param>
        /// <param name="offset">The string buffer to tab over </param>
        [Conditional("DEBUG")]
        public static void OutputMyInfo(object o, string offset) { OutputMyInfo(o, offset, false); }

        /// <summary>
        /// Outputs to console the properties which are accessable through the reflection API.  This is a
        /// debug aid since it will output information about public data.
        /// </summary>
        /// <param name="o">The object to send into to this function.</param>
        /// <param name="offset">The string buffer to tab over </param>
        /// <param name="fields">Whether fields should be shown or not.</param>
        [Conditional("DEBUG")]
        public static void OutputMyInfo(object o, string offset, bool fields)
        {
            // Every overload is compiled out unless DEBUG is defined, so in other builds the
            // argument expressions at call sites are not evaluated either.
            if (o == null)
            {
                Console.WriteLine("__NULL__");
                return;
            }

            if (o is IEnumerable && !(o is string))
            {
                int i = 0;
                IEnumerable objects = o as IEnumerable;
                foreach (object obj in objects)
                {
                    Console.WriteLine(offset + "[" + (i++) + "] : ");
                }
            }
            else if (o is IDictionary)
            {
                IDictionary dict = o as IDictionary;
                foreach (object key in dict.Keys)
                {
                    Console.WriteLine(offset + key.ToString() + " :");
                }
            }

            if (o is Array)
            {
                int i = 0;
                Array objects = o as Array;
                foreach (object obj in objects)
                {
                    Console.WriteLine(offset + "[" + (i++) + "] :");
                }
            }
            else
            {
                if (o is string)
                {
                    Console.Write(offset);
                    Console.WriteLine(o);
                    return;
                }

                Assembly thisExe = Assembly.GetExecutingAssembly();
                Type type = o.GetType();
                Assembly objAssembly = type.Assembly;

                // Only types from this assembly have their properties listed; enums and outside
                // types fall back to ToString. Indexed properties are skipped because reading them
                // needs arguments.
                if (objAssembly == thisExe && !type.IsEnum)
                {
                    PropertyInfo[] propInfo = type.GetProperties();
                    foreach (PropertyInfo info in propInfo)
                    {
                        if (info.CanRead)
                        {
                            if (info.GetIndexParameters().Length == 0)
                            {
                                Console.WriteLine(offset + info.Name + " : ");
                            }
                        }
                    }

                    if (fields == true)
                    {
                        FieldInfo[] fieldInfo = type.GetFields();
                        for (int i = 0; i < fieldInfo.Length; i++)
                        {
                            Console.WriteLine(offset + fieldInfo[i].Name + " : ");
                        }
                    }
                    return;
                }
                else
                {
                    Console.Write(offset);
                    Console.WriteLine(o);
                }
            }
        }

        #endregion

        #region 2BoolIntOrUInt

        /// <summary>
        /// Converts double to int.  Any value that is larger than the max value of
        /// int but can be fit in an unsigned int is converted bitwise from that unsigned int.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int DoubleAsIntOrUIntToInt(double value)
        {
            // Values above int.MaxValue keep their uint bit pattern, so 4294967295.0 gives -1 and
            // 2147483648.0 gives int.MinValue. Both casts truncate fractions toward zero.
            if (value > int.MaxValue)
            {
                return BitConverter.ToInt32(BitConverter.GetBytes((uint)value), 0);
            }

            return (int)value;
        }

        #endregion

        #region mask

        /// <summary>
        /// Counts the total number of bits set in the integer 'mask'
        /// </summary>
        /// <param name="mask"></param>
        /// <returns></returns>
        public static int MaskCount(int mask) { return MaskCount(mask, 32); }

        /// <summary>
        /// Counts the total number of bits set in the integer 'mask'
        /// </summary>
        /// <param name="mask"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static int MaskCount(int mask, int max)
        {
            // Only the low 'max' bits are examined, so 0b1011 gives 3. The shift copies the sign
            // bit, but with max 32 each original bit is still tested once, so -1 gives 32.
            int result = 0;
            for (int i = 0; i < max; ++i)
            {
                if ((mask & 1) == 1) ++result;
                mask >>= 1;
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Returns the type object given the specific type name.  
        /// </summary>
        /// <param name="primType"></param>
        /// <returns></returns>
        public static Type GetTypeObjectFromPrimitiveType(PrimitiveType primType)
        {
            // An unknown enum value throws ArgumentException rather than returning null.
            switch (primType)
            {
                case PrimitiveType.Double: return typeof(double);

                case PrimitiveType.Integer: return typeof(int);

                case PrimitiveType.Long: return typeof(long);

                case PrimitiveType.Single: return typeof(float);

                case PrimitiveType.String: return typeof(string);

                default: { throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.UnknownValueOfEnumeration, typeof(PrimitiveType).Name, primType)); }
            }
        }

        /// <summary>
        /// Converts a string to a primitive value
        /// </summary>
        /// <param name="input">The string to convert</param>
        /// <param name="primType">The primitive type to convert to</param>
        /// <param name="culture">Culture specific information</param>
        /// <returns></returns>
        internal static object ConvertStringToPrimitive(string input, PrimitiveType primType, CultureInfo culture)
        {
            // Parsing follows the given culture's separators, so "1,5" reads as 1.5 under de-DE.
            // Bad text throws FormatException and out-of-range text throws OverflowException.
            // String returns the input unchanged, null included.
            switch (primType)
            {
                case PrimitiveType.Double: return double.Parse(input, culture.NumberFormat);

                case PrimitiveType.Integer: return int.Parse(input, culture.NumberFormat);

                case PrimitiveType.Long: return long.Parse(input, culture.NumberFormat);

                case PrimitiveType.Single: return float.Parse(input, culture.NumberFormat);

                case PrimitiveType.String: return input;

                default: { throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.UnknownValueOfEnumeration, typeof(PrimitiveType).Name, primType)); }
            }
        }

        #region Mask2Index

        public static int Mask2Index(int mask) { return Mask2Index(mask, 32); }

        /// <summary>
        /// Checks which axis is valid from the axis mask in param mask.  For example, giving
        /// this function a mask value of 1 will return 0; giving it a mask value of 4 will return 2;
        /// etc.  A mask of zero should return -1.
        /// </summary>
        /// <param name="mask">The mask to query the first valid axis from.</param>
        /// <param name="max">The max number of axis bit flag to check</param>
        /// <returns></returns>
        public static int Mask2Index(int mask, int max)
        {
            // Returns the index of the lowest set bit among the low 'max' bits, so 12 gives 2 and
            // 0 gives -1. At i = 31 the shift equals int.MinValue, so bit 31 is tested too.
            for (int i = 0, shift = 1; i < max; ++i, shift <<= 1)
                if ((mask & shift) != 0)
                    return i;
            return -1;
        }

        #endregion

        /// <summary>
        /// Nested arrays are wrapped in braces and every element is followed by a comma, so {1, {2,
        /// 3}} becomes "1,{2,3,},". Leaf elements go through Convert.ToSingle, so they must convert
        /// to float; they are written in the current culture. A null array gives "__NULL__".
        /// </summary>
        public static string ArrayToPrettyString(Array arr)
        {
            StringBuilder str = new StringBuilder();
            if (arr != null)
            {
                foreach (object obj in arr)
                {
                    if (obj is Array)
                    {
                        str.Append("{"); str.Append(ArrayToPrettyString((Array)obj)); str.Append("},");
                    }
                    else
                    {
                        str.Append(Convert.ToSingle(obj)); str.Append(",");
                    }
                }
            }
            else
            {
                str.Append("__NULL__");
            }

            return str.ToString();
        }

        /// <summary>
        /// Converts the array objects given into a string using obj.ToString()
        /// </summary>
        /// <param name="objects"></param>
        /// <returns></returns>
        public static string ArrayToString(Array objects)
        {
            StringBuilder str = new StringBuilder();
            // Elements are joined with no separator, and null elements add nothing. A null array
            // throws.
            foreach (object obj in objects)
                str.Append(obj);

            return str.ToString();
        }

        /// <summary>
        /// Gets a stream from the executing assembly's embedded resources
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Stream GetEmbeddedStream(string name)
        {
            // Returns null when no resource has that name. The caller owns the stream and must
            // dispose it.
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(name);

        } // public static Stream GetEmbeddedStream(string name)

        #region Files

        /// <summary>
        /// Deletes a list of files
        /// </summary>
        /// <param name="fileNameBase"></param>
        /// <param name="endings"></param>
        public static void DeleteFiles(string fileNameBase, string[] endings)
        {
            // Each ending is appended to the base as it is, so it must include any dot.
            foreach (string end in endings)
            {
                DeleteFile(fileNameBase + end);
            }
        }

        /// <summary>
        /// Deletes a file
        /// </summary>
        /// <param name="fileName"></param>
        public static void DeleteFile(string fileName)
        {
            // Missing files are skipped silently. The read-only flag is cleared first because
            // File.Delete refuses read-only files.
            if (File.Exists(fileName))
            {
                File.SetAttributes(fileName, (File.GetAttributes(fileName) & ~FileAttributes.ReadOnly));
                File.Delete(fileName);
            }
        }

        #endregion

        /// <summary>
        /// Internal call for the attribute class.
        /// </summary>
        /// <param name="xnCurr"></param>
        /// <returns></returns>
        public static XmlElement FindNextElement(XmlNode xnCurr)
        {
            // The test starts with xnCurr itself, so an element passed in is returned as it is.
            // Text, comment and whitespace siblings are skipped, and the result is null when no
            // element follows.
            while (xnCurr != null)
            {
                if (xnCurr is XmlElement)
                    return xnCurr as XmlElement;
                xnCurr = xnCurr.NextSibling;
            }

            return null;
        }

        public static XmlAttribute CreateAttributeWithValue(XmlDocument xmlDoc, string qualifiedName, string value)
        {
            XmlAttribute xnAttr = xmlDoc.CreateAttribute(qualifiedName);
            xnAttr.Value = value;
            return xnAttr;
        }
        
        #region EnumTo<T>

        /// <summary>
        /// Change an enumeration of one type into another using the underlying type of the 'value' enumeration
        /// </summary>
        /// <typeparam name="T">The type of enumeration to convert to</typeparam>
        /// <param name="value">The type of enumeration to convert from</param>
        /// <returns></returns>
        public static T EnumTo<T>(Enum value)
        {
            // The conversion goes through the numeric value, not the name, so a member with value
            // 3 maps to whatever T holds at 3. The value must fit T's range.
            return (T)Convert.ChangeType(Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType())), typeof(T));
        }

        #endregion

        #region AlwaysEnUsToString

        /// <summary>
        /// Ensures that the string made from the object have a dot for decimals points.
        /// </summary>
        /// <param name="obj">The object to convert to a string</param>
        /// <returns></returns>
        public static string AlwaysEnUsToString(object obj)
        {
            // With useUserOverride false, user customisation of en-US is ignored, so the decimal
            // separator is always a dot. "r" keeps enough digits to parse back the same value.
            CultureInfo ci = new CultureInfo("en-US", false);
            // Other types use their own ToString in the current culture, so a decimal is not
            // forced to a dot. obj must not be null.
            if(obj is double)
            {
                double dbl = (double)obj;
                return dbl.ToString("r", ci);
            }
            else if(obj is float)
            {
                float flt = (float)obj;
                return flt.ToString("r", ci);
            }
            else
                return obj.ToString();
        }

        #endregion

        #region IncrementPointer

        /// <summary>
        /// Adds to the supplied 'baseAddress' the result of Marshal.SizeOf(offsetType)
        /// </summary>
        /// <param name="baseAddress"></param>
        /// <param name="offsetType"></param>
        /// <returns></returns>
        public static IntPtr IncrementPointer(IntPtr baseAddress, Type offsetType)
        {
            if (offsetType == null)
                throw new ArgumentNullException("offsetType");

            // Marshal.SizeOf gives the unmanaged size, which can differ from the managed layout.
            long offset = Marshal.SizeOf(offsetType);
            return IncrementPointer(baseAddress, offset);
        }

        /// <summary>
        /// Adds to the supplied 'baseAddress' by the supplied 'offset' 
        /// </summary>
        /// <param name="baseAddress"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static IntPtr IncrementPointer(IntPtr baseAddress, long offset)
        {
            // The sum is computed in 64 bits. In a 32-bit process, new IntPtr throws
            // OverflowException when the result does not fit.
            return new IntPtr(baseAddress.ToInt64() + offset);
        }

        #endregion

        /// <summary>
        /// Holds a flag which tells a waiting thread whether to keep running.
        /// </summary>
        public class KeepRunningContainer
        {
            /// <summary>Whether to keep running or not.</summary>
            public bool KeepRunning = true;
        }

        #region ControllerResetWaiter

        /// <summary>
        /// Returns a thread that waits until a controller has finished resetting itself.  Controller resetting is a 
        /// two phase process where one event signals that the controller is resetting and a second event signals 
        /// that the reset has finished.
        /// 
        /// This function waits for both signals, calls the callback functions when needed and repeats until
        /// 'keepRunning' is cleared.  Instead of using infinite wait times, the waits are checked against
        /// 'keepRunning' after every timeout so the thread can be stopped in the middle of events.
        /// </summary>
        /// <param name="resettingName">The name of the event which signals that the controller is resetting.</param>
        /// <param name="resetName">The name of the event which signals that the controller has finished resetting.</param>
        /// <param name="resettingCode">The function to call when the resetting event is signaled.</param>
        /// <param name="resetCode">The function to call after the reset event is signaled or the wait was stopped.</param>
        /// <param name="millisecondsTimeout">The milliseconds timeout between waiting periods.</param>
        /// <param name="keepRunning">Used to stop waiting when the thread is no longer needed.</param>
        /// <returns>The waiting thread which was created.</returns>
        public static Thread ControllerResetWaiter(string resettingName, string resetName, ThreadStart resettingCode, ThreadStart resetCode, int millisecondsTimeout,   KeepRunningContainer keepRunning)
        {
            // Both events are opened on the calling thread, so a missing event throws to the
            // caller before any thread starts. From then on the thread owns both handles and
            // closes them when it ends.
            EventWaitHandle doResettingHandle = EventWaitHandle.OpenExisting(resettingName);
            EventWaitHandle doResetHandle = EventWaitHandle.OpenExisting(resetName);

            Thread result = new Thread(
                WrapDelegateForCulture(
                    delegate()
                    {
                        try
                        {
                            while (keepRunning.KeepRunning)
                            {
                                // Finite waits let a cleared KeepRunning stop the thread within
                                // about one timeout.
                                while (keepRunning.KeepRunning && !doResettingHandle.WaitOne(millisecondsTimeout))
                                { }

                                if (!keepRunning.KeepRunning)
                                {
                                    return;
                                }

                                // resetCode runs in finally, so each resettingCode call is
                                // followed by it, even when the stop flag ends the reset wait
                                // early. If resettingCode throws, resetCode still runs, then the
                                // exception ends the thread after the handles close.
                                try
                                {
                                    if (resettingCode != null)
                                    {
                                        resettingCode();
                                    }
                                    while (keepRunning.KeepRunning && !doResetHandle.WaitOne(millisecondsTimeout))
                                    { }
                                }
                                finally
                                {
                                    if (resetCode != null)
                                    {
                                        resetCode();
                                    }
                                }
                            }
                        }
                        finally
                        {
                            doResettingHandle.Close();
                            doResetHandle.Close();
                        }
                    }),
                0)
            {
                // As a background thread it never keeps the process alive on exit. The stack size
                // of 0 uses the default.
                Name = string.Format("Reset/Resetting ({0}, {1})", resettingName, resetName),
                IsBackground = true,
            };

            result.Start();

            return result;
        }

        #endregion

        #region WrapDelegateForCulture

        /// <summary>
        /// Wraps a thread delegate with a different delegate which sets the thread's current UI culture to the current
        /// UI culture of the calling thread at the time this function is called.
        /// 
        /// This makes a new thread which has the same CurrentUICulture as the thread which called
        /// this function. It does not set the CurrentCulture.
        /// </summary>
        /// <param name="startDelegate"></param>
        /// <returns></returns>
        public static ThreadStart WrapDelegateForCulture(ThreadStart startDelegate)
        {
            if (startDelegate == null)
                throw new ArgumentNullException("startDelegate");

            // The culture is captured when the wrapper is made, not when the thread starts, so
            // later changes on the calling thread do not carry over. CurrentCulture is not
            // touched.
            CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;

            return delegate() 
            {
                // Restore the thread's UI culture afterwards.
                CultureInfo oldUICulture = Thread.CurrentThread.CurrentUICulture;
                try
                {
                    Thread.CurrentThread.CurrentUICulture = uiCulture;
                    startDelegate();
                }
                finally
                {
                    Thread.CurrentThread.CurrentUICulture = oldUICulture;
                }
            };
        }

        #endregion

        public delegate T ValueDelegate<T>();

        public static TaskId? ValidateTaskId(TaskId? taskId)
        {
            // A null id throws, but an id outside the defined TaskId values returns null instead.
            if (taskId == null)
            {
                throw new ArgumentNullException("taskId");
            }

            if (Enum.IsDefined(typeof(TaskId), taskId))
            {
                return taskId;
            }

            return null;
        }        

        /// <summary>
        /// Converts A3200 provided file point data to a ProgramFilePoint value
        /// </summary>
        /// <param name="sourceFilePath">Output from the controller</param>
        /// <param name="programFileName">Output from the controller</param>
        /// <param name="lineNumber">Output from the controller</param>
        /// <returns>Returns null if both file paths are empty or null</returns>
        internal static Garvaren.A3200.Tasks.ProgramFilePoint CreateProgramFilePoint(string sourceFilePath, string programFileName, int lineNumber)
        {            
            string path = null;
            Garvaren.A3200.Tasks.PathKind pk = Garvaren.A3200.Tasks.PathKind.Source;

            // The source path is used only if that file exists on disk. Otherwise the program file
            // name is used, even when a source path was given. The result is also null when the
            // source file is missing and no program name exists.
            if (!string.IsNullOrEmpty(sourceFilePath) && File.Exists(sourceFilePath))
            {
                // prefer source if we have it
                path = sourceFilePath;
                pk = Garvaren.A3200.Tasks.PathKind.Source;
            }
            else if (!string.IsNullOrEmpty(programFileName))
            {
                // fall back to object, let it solve for priority path
                path = programFileName;
                pk = Garvaren.A3200.Tasks.PathKind.Object;                
            }
            else
            {
                // no file info available
                return null;
            }
            
            return new A3200.Tasks.ProgramFilePoint(path, lineNumber, pk);            
        }

        #region CountryTry

        public delegate TOut CultureTry<TOut>(CultureInfo ci);

        /// <summary>
        /// Given a culture, it will try to find a result for it using that culture or
        /// a similar culture.
        /// 
        /// The given culture is tried first, then its parent culture if it is a specific culture,
        /// then en-US if the given culture is not en-US.
        /// </summary>
        /// <typeparam name="TOut"></typeparam>
        /// <param name="work"></param>
        /// <param name="ci"></param>
        /// <returns></returns>
        public static TOut TryCultures<TOut>(CultureTry<TOut> work, CultureInfo ci)
            where TOut : class
        {
            // Cultures are compared by LCID, so a culture that is already en-US is not tried
            // twice.
            CultureInfo neutral = new CultureInfo("en-US", false);

            List<CultureInfo> cultures = new List<CultureInfo>();
            cultures.Add(ci);

            // Only a specific culture adds its parent: fr-FR yields fr-FR, fr, en-US, while fr
            // yields fr, en-US.
            if (ci.TwoLetterISOLanguageName != ci.Name)
            {
                cultures.Add(ci.Parent);
            }

            if (ci.LCID != neutral.LCID)
            {
                cultures.Add(neutral);
            }

            return TryCultures(work, cultures);
        }

        /// <summary>
        /// Given a culture, it will try to find a result for it using that culture or
        /// a similar culture
        /// </summary>
        /// <typeparam name="TOut"></typeparam>
        /// <param name="work"></param>
        /// <param name="cis"></param>
        /// <returns></returns>
        public static TOut TryCultures<TOut>(CultureTry<TOut> work, IEnumerable<CultureInfo> cis) where TOut : class
        {
            TOut result;
            result = null;
            // Returns the first non-null result and calls work no further. Returns null if every
            // culture yields null or the sequence is empty.
            foreach (CultureInfo ci in cis)
            {
                result = work(ci);
                if (result != null) return result;
            }
            return result;
        }

        #endregion
    }
} // namespace A3200
