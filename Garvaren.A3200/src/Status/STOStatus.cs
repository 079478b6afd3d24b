namespace Garvaren.A3200.Status
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using Garvaren.A3200.Information;

    /// <summary>
    /// Bit based enumeration that represents the activation and fault status for SafeMotion. 
    /// </summary>
    public class STOStatus
    {
        /// <summary>
        /// Each STO channel has its own pair of bits, one for Activated and one for Event, and the
        /// cross-check fault has a separate bit. Each value must stay a distinct power of two,
        /// because the properties and ActiveBits decode the word through this enum.
        /// </summary>
        [Flags]
        internal enum InternalEnum
        {
            /// <summary>
            /// (0x0) - No STO.
            /// </summary>
            None = 0x0,
            /// <summary>
            /// (0x1) - Module is in the STO state.
            /// </summary>
            STO1Activated = 0x1,
            /// <summary>
            /// (0x2) - STO trigger.
            /// </summary>
            STO1Event = 0x2,
            /// <summary>
            /// (0x4) - Module is in the STO state.
            /// </summary>
            STO2Activated = 0x4,
            /// <summary>
            /// (0x8) - STO trigger.
            /// </summary>
            STO2Event = 0x8,
            /// <summary>
            /// (0x10) - STO module fault.
            /// </summary>
            STOCrossCheckFault = 0x10,
        }  

        /// <summary>
        /// Returns a dictionary with the names and values for each bit. The key is the bit name and the value is the bit value.
        /// </summary>
        public static IDictionary<String, Int32> BitValues
        {
            // A new dictionary is built on each read, so callers can change it safely.
            get { return Global.GetEnumNamesValues<Int32>(typeof(InternalEnum)); }
        }

        /// <summary>
        /// Returns a dictionary with the bit values and descriptions. The key is the bit value and the value is the bit description.
        /// </summary>
        public static IDictionary<Int32, String> ValueNames
        {
            // The "stostatus" key chooses the description table and matches the help page name in
            // BitHelpLinks.
            get { return EnumInformation.GetValueNames<Int32>(typeof(InternalEnum), "stostatus"); }
        }

        /// <summary>
        /// This holds the raw status word, including bits no enum member names; those bits affect
        /// MaskValue, None, Equals and the hash code.
        /// </summary>
        int integerValue;

        /// <summary>
        /// Gets the enumeration bits that are true for this instance
        /// </summary>
        public ReadOnlyCollection<String> ActiveBits
        {
            get { return Global.GetEnumActiveBits<Int32>(typeof(InternalEnum), this.integerValue); }
        }

        /// <summary>
        /// Converts an integer to an instance of STOStatus
        /// </summary>
        /// <param name="integerValue">An integer</param>
        /// <returns>An instance of STOStatus</returns>
        public static explicit operator STOStatus(Int32 integerValue)
        {
            return new STOStatus(integerValue);
        }

        /// <summary>
        /// Constructor for STOStatus. Initializes the status to 0.
        /// </summary>
        public STOStatus()
        {
        }
        
        /// <summary>
        /// Constructor for STOStatus. Initializes the status to the specified mask value.
        /// </summary>
        /// <param name="maskValue">The value to set the current STOStatus instance to.</param>
        public STOStatus(Int32 maskValue)
        {
            this.integerValue = maskValue;
        }

        /// <summary>
        /// Constructor for STOStatus. Initializes the status to the specified mask value.
        /// </summary>
        /// <param name="maskValue">The value to set the current STOStatus instance to.</param>
        internal STOStatus(UInt32 maskValue)
        {
            // The cast keeps the bits unchanged, so a word with the high bit set becomes negative
            // without changing any flag test.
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
            // This checks the whole word, so an unnamed bit alone makes None false.
            get { return this.integerValue == 0; }
        }
                                        

        #region Status Properties
                
        /// <summary>
        /// STO1Activated
        /// </summary>
        /// <summary>
        /// Module is in STO state
        /// </summary>
        [CustomDisplayName("STO 1 Activated")]
        public Boolean STO1Activated
        {
            get { return Test(this.integerValue, InternalEnum.STO1Activated); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.STO1Activated, value); }
        }
                
        /// <summary>
        /// STO1Event
        /// </summary>
        /// <summary>
        /// STO trigger
        /// </summary>
        [CustomDisplayName("STO 1 Event")]
        public Boolean STO1Event
        {
            get { return Test(this.integerValue, InternalEnum.STO1Event); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.STO1Event, value); }
        }
                
        /// <summary>
        /// STO2Activated
        /// </summary>
        /// <summary>
        /// Module is in STO state
        /// </summary>
        [CustomDisplayName("STO 2 Activated")]
        public Boolean STO2Activated
        {
            get { return Test(this.integerValue, InternalEnum.STO2Activated); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.STO2Activated, value); }
        }
                
        /// <summary>
        /// STO2Event
        /// </summary>
        /// <summary>
        /// STO trigger
        /// </summary>
        [CustomDisplayName("STO 2 Event")]
        public Boolean STO2Event
        {
            get { return Test(this.integerValue, InternalEnum.STO2Event); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.STO2Event, value); }
        }
                
        /// <summary>
        /// STOCrossCheckFault
        /// </summary>
        /// <summary>
        /// STO Module Fault
        /// </summary>
        [CustomDisplayName("STO Cross Check Fault")]
        public Boolean STOCrossCheckFault
        {
            get { return Test(this.integerValue, InternalEnum.STOCrossCheckFault); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.STOCrossCheckFault, value); }
        }           
                
        #endregion

        #region Helper Methods
        static Boolean Test(Int32 status, InternalEnum bit)
        {
            // Each mask is a single bit, so this tests exactly that bit.
            return (status & (Int32)bit) == (Int32)bit;
        }

        static Int32 Set(Int32 status, InternalEnum bit, Boolean value)
        {
            // Only the named bit changes; every other bit in the word keeps its value.
            return value ? status | (Int32)bit : status & ~(Int32)bit;
        }
        #endregion

        /// <summary>
        /// Returns a dictionary with the bit names and help links. The key is the bit name and the value is the help link string
        /// </summary>
        public static IDictionary<String, String> BitHelpLinks
        {
            // Here each anchor matches its property name. The install path is read again each time
            // this property is accessed.
            get { return new Dictionary<string, string> 
            { 
                {"STO1Activated", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/stostatus.html#STO1Activated", SoftwareEnvironment.InstallDir)},
                {"STO1Event", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/stostatus.html#STO1Event", SoftwareEnvironment.InstallDir)},
                {"STO2Activated", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/stostatus.html#STO2Activated", SoftwareEnvironment.InstallDir)},
                {"STO2Event", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/stostatus.html#STO2Event", SoftwareEnvironment.InstallDir)},
                {"STOCrossCheckFault", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/stostatus.html#STOCrossCheckFault", SoftwareEnvironment.InstallDir)},
            }; }
        }

        /// <summary>
        /// Determines if the specified object is equal to the current instance of STOStatus
        /// </summary>                
        /// <param name="obj">The object that is being compared</param>                
        /// <returns>True if the specified object is the same as the current instance of STOStatus; False otherwise</returns>        
        public override Boolean Equals(Object obj)
        {
            if (obj is STOStatus)
            {
                // Equality compares the whole status word, in line with GetHashCode.
                return (obj as STOStatus).MaskValue == MaskValue;
            }
            else
            {
                // Any object that is not an STOStatus, including a plain integer, uses reference
                // equality and so never matches.
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Returns the string representation of the enumeration bits that are set
        /// </summary>
        /// <returns>A string representing the enumeration bits that are set</returns>
        public override String ToString()
        {
            // If the word holds bits no member names, the Flags enum prints a number instead of
            // names. Zero prints "None".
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

            return EnumInformation.GetValueName((InternalEnum)this.MaskValue, "stostatus");
        }


        /// <summary>
        /// Returns the hashcode for the current instance of STOStatus
        /// </summary>
        /// <returns>The hashcode for the current instance of STOStatus</returns>
        public override Int32 GetHashCode()
        {
            // Returning the raw word means equal instances always hash the same.
            return this.integerValue;
        }
    }
}
