namespace Garvaren.A3200.Status
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using Garvaren.A3200.Information;

    /// <summary>
    /// Bit based enumeration that represents the status of an HD Resolute
    /// </summary>
    public class ResoluteStatus
    {
        /// <summary>
        /// The three flags take the low three bits, and each must stay a distinct power of two so
        /// the properties and ActiveBits decode correctly.
        /// </summary>
        [Flags]
        internal enum InternalEnum
        {
            /// <summary>
            /// No error
            /// </summary>
            None = 0x0,
            /// <summary>
            /// There was an error reading the feedback data
            /// </summary>
            CRCError = 0x1,
            /// <summary>
            /// Warning fault from the Resolute feedback
            /// </summary>
            EncoderWarning = 0x2,
            /// <summary>
            /// Error fault from the Resolute feedback
            /// </summary>
            EncoderError = 0x4,
        }  

        /// <summary>
        /// Returns a dictionary with the bit names and values. The key is the bit name and the value is the bit value
        /// </summary>
        public static IDictionary<String, Int32> BitValues
        {
            // This returns a fresh dictionary on each read.
            get { return Global.GetEnumNamesValues<Int32>(typeof(InternalEnum)); }
        }

        /// <summary>
        /// Returns a dictionary with the bit values and descriptions. The key is the bit value and the value is the bit description
        /// </summary>
        public static IDictionary<Int32, String> ValueNames
        {
            // The "resolutestatus" key chooses the description table and matches the help page
            // name in BitHelpLinks.
            get { return EnumInformation.GetValueNames<Int32>(typeof(InternalEnum), "resolutestatus"); }
        }

        /// <summary>
        /// This holds the raw word. Unnamed bits are kept and affect MaskValue, None, Equals and
        /// the hash code.
        /// </summary>
        int integerValue;

        /// <summary>
        /// Gets the enumeration names that are true
        /// </summary>
        public ReadOnlyCollection<String> ActiveBits
        {
            get { return Global.GetEnumActiveBits<Int32>(typeof(InternalEnum), this.integerValue); }
        }

        /// <summary>
        /// Converts an integer value to an enumeration instance of ResoluteStatus
        /// </summary>
        /// <param name="integerValue">An integer</param>
        /// <returns>An enumeration instance of ResoluteStatus</returns>
        public static explicit operator ResoluteStatus(Int32 integerValue)
        {
            return new ResoluteStatus(integerValue);
        }

        /// <summary>
        /// Constructor for ResoluteStatus. Initializes the status to 0.
        /// </summary>
        public ResoluteStatus()
        {
        }
        
        /// <summary>
        /// Constructor for ResoluteStatus. Initializes the status to the specified mask value.
        /// </summary>
        /// <param name="maskValue">The value to set the current ResoluteStatus instance to.</param>
        public ResoluteStatus(Int32 maskValue)
        {
            this.integerValue = maskValue;
        }

        /// <summary>
        /// Constructor for ResoluteStatus. Initializes the status to the specified mask value.
        /// </summary>
        /// <param name="maskValue">The value to set the current ResoluteStatus instance to.</param>
        internal ResoluteStatus(UInt32 maskValue)
        {
            // This cast keeps the bit pattern, so a high bit turns into a negative value while
            // each flag test still gives the same result.
            this.integerValue = (Int32)maskValue;
        }                

        /// <summary>
        /// Gets the current mask value represented by this instance.
        /// </summary>
        public Int32 MaskValue
        {
            get { return this.integerValue; }
        }

        /// <summary>
        /// Determines if a value has been set for this instance. 
        /// </summary>
        /// <returns>True if no value has been set for this instance with a true value; False otherwise.</returns>
        public Boolean None
        {
            // This is true only when no bit at all is set, whether or not an enum member names it.
            get { return this.integerValue == 0; }
        }
                                        

        #region Status Properties
                
        /// <summary>
        /// CRCError
        /// </summary>
        /// <summary>
        /// Resolute feedback I/O error
        /// </summary>
        [CustomDisplayName("CRC Error")]
        public Boolean CRCError
        {
            get { return Test(this.integerValue, InternalEnum.CRCError); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.CRCError, value); }
        }
                
        /// <summary>
        /// EncoderWarning
        /// </summary>
        /// <summary>
        /// Resolute feedback warning
        /// </summary>
        [CustomDisplayName("Encoder Warning")]
        public Boolean EncoderWarning
        {
            get { return Test(this.integerValue, InternalEnum.EncoderWarning); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.EncoderWarning, value); }
        }
                
        /// <summary>
        /// EncoderError
        /// </summary>
        /// <summary>
        /// Resolute feedback error
        /// </summary>
        [CustomDisplayName("Encoder Error")]
        public Boolean EncoderError
        {
            get { return Test(this.integerValue, InternalEnum.EncoderError); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.EncoderError, value); }
        }           
                
        #endregion

        #region Helper Methods
        static Boolean Test(Int32 status, InternalEnum bit)
        {
            // Each mask is a single bit, so this tests that one bit.
            return (status & (Int32)bit) == (Int32)bit;
        }

        static Int32 Set(Int32 status, InternalEnum bit, Boolean value)
        {
            // Only the target bit changes; the rest of the word is left as it was.
            return value ? status | (Int32)bit : status & ~(Int32)bit;
        }
        #endregion

        /// <summary>
        /// Returns a dictionary with the bit names and help links. The key is the bit name and the value is the help link string
        /// </summary>
        public static IDictionary<String, String> BitHelpLinks
        {
            // The anchors match the property names, and the install path is read again on every
            // access.
            get { return new Dictionary<string, string> 
            { 
                {"CRCError", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/resolutestatus.html#CRCError", SoftwareEnvironment.InstallDir)},
                {"EncoderWarning", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/resolutestatus.html#EncoderWarning", SoftwareEnvironment.InstallDir)},
                {"EncoderError", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/resolutestatus.html#EncoderError", SoftwareEnvironment.InstallDir)},
            }; }
        }

        /// <summary>
        /// Determines if the specified object is equal to the current instance of ResoluteStatus
        /// </summary>                
        /// <param name="obj">The object that is being compared</param>                
        /// <returns>True if the specified object is the same as the current instance of ResoluteStatus; False otherwise</returns>        
        public override Boolean Equals(Object obj)
        {
            if (obj is ResoluteStatus)
            {
                // Instances are equal when their full status words match, in line with
                // GetHashCode.
                return (obj as ResoluteStatus).MaskValue == MaskValue;
            }
            else
            {
                // An object of another type, such as a boxed Int32, falls back to reference
                // equality and so is never equal.
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Returns the string representation of the enumeration bits that are set
        /// </summary>
        /// <returns>A string representing the enumeration bits that are set</returns>
        public override String ToString()
        {
            // Unnamed bits make the Flags enum print a number instead of names, and zero prints
            // "None".
            return ((InternalEnum)this.integerValue).ToString();
        }

        /// <summary>
        /// Returns a string representation of the enumeration bits that are set
        /// </summary>
        /// <param name="userReadableFormat">If True, the returned string is formatted to be user readable</param>
        /// <returns>A string representing the enumeration bits that are set</returns>
        public String ToString(Boolean userReadableFormat)
        {
            if (userReadableFormat == false)
            {
                return ToString();
            }

            return EnumInformation.GetValueName((InternalEnum)this.MaskValue, "resolutestatus");
        }


        /// <summary>
        /// Returns the hashcode for the current instance of ResoluteStatus
        /// </summary>
        /// <returns>The hashcode for the current instance of ResoluteStatus</returns>
        public override Int32 GetHashCode()
        {
            // The raw word is used as the hash, so equal masks always hash alike.
            return this.integerValue;
        }
    }
}
