namespace Garvaren.A3200.Status
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using Garvaren.A3200.Information;

    /// <summary>
    /// Bit based enumeration that represents the status of an Ethercat modbus node
    /// </summary>
    internal class ModbusStatus
    {
        /// <summary>
        /// Each bit value must stay a distinct power of two. The properties, ActiveBits and the
        /// flag form of ToString all decode the stored word through this enum.
        /// </summary>
        [Flags]
        internal enum InternalEnum
        {
            /// <summary>
            /// No errors
            /// </summary>
            None = 0x00,
            /// <summary>
            /// Modbus connection is established
            /// </summary>
            Connected = 0x01,
            /// <summary>
            /// General socket error
            /// </summary>
            SocketError = 0x02,
            /// <summary>
            /// An exception was received
            /// </summary>
            ModbusException = 0x04,
            /// <summary>
            /// General system error
            /// </summary>
            SystemError = 0x08,
            /// <summary>
            /// System is initializing
            /// </summary>
            SystemInitializing = 0x10,
            /// <summary>
            /// Short header packet received
            /// </summary>
            ShortHeaderReceived = 0x20,
            /// <summary>
            /// Short packet received
            /// </summary>
            ShortPacketReceived = 0x40,
        }  

        /// <summary>
        /// Returns a dictionary with the bit names and values. The key is the bit name and the value is the bit value
        /// </summary>
        public static IDictionary<String, Int32> BitValues
        {
            // This is built anew on each read, so callers may change the returned dictionary
            // without affecting later reads.
            get { return Global.GetEnumNamesValues<Int32>(typeof(InternalEnum)); }
        }

        /// <summary>
        /// Returns a dictionary with the bit values and descriptions. The key is the bit value and the value is the bit description
        /// </summary>
        public static IDictionary<Int32, String> ValueNames
        {
            // The "modbusstatus" key chooses which description table is used; it matches the help
            // page name used in BitHelpLinks.
            get { return EnumInformation.GetValueNames<Int32>(typeof(InternalEnum), "modbusstatus"); }
        }

        /// <summary>
        /// This holds the raw status word. Bits that no enum member names are kept as they are, so
        /// they count toward MaskValue, None, Equals and the hash code.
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
        /// Converts an integer value to an enumeration instance of ModbusStatus
        /// </summary>
        /// <param name="integerValue">An integer</param>
        /// <returns>An enumeration instance of ModbusStatus</returns>
        public static explicit operator ModbusStatus(Int32 integerValue)
        {
            return new ModbusStatus(integerValue);
        }

        /// <summary>
        /// Constructor for ModbusStatus. Initializes the status to 0.
        /// </summary>
        public ModbusStatus()
        {
        }
        
        /// <summary>
        /// Constructor for ModbusStatus. Initializes the status to the specified mask value.
        /// </summary>
        /// <param name="maskValue">The value to set the current ModbusStatus instance to.</param>
        public ModbusStatus(Int32 maskValue)
        {
            this.integerValue = maskValue;
        }

        /// <summary>
        /// Constructor for ModbusStatus. Initializes the status to the specified mask value.
        /// </summary>
        /// <param name="maskValue">The value to set the current ModbusStatus instance to.</param>
        internal ModbusStatus(UInt32 maskValue)
        {
            // The cast keeps the bit pattern, so a word with the top bit set becomes a negative
            // Int32 while each flag test still gives the same result.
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
            // This is true only when every bit is clear, including bits that no enum member names.
            get { return this.integerValue == 0; }
        }
                                        

        #region Status Properties
                
        /// <summary>
        /// Connected
        /// </summary>
        /// <summary>
        /// Modbus connection is established
        /// </summary>
        [CustomDisplayName("Connected")]
        public Boolean Connected
        {
            get { return Test(this.integerValue, InternalEnum.Connected); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.Connected, value); }
        }
                
        /// <summary>
        /// SocketError
        /// </summary>
        /// <summary>
        /// General socket error
        /// </summary>
        [CustomDisplayName("Socket Error")]
        public Boolean SocketError
        {
            get { return Test(this.integerValue, InternalEnum.SocketError); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.SocketError, value); }
        }
                
        /// <summary>
        /// ModbusException
        /// </summary>
        /// <summary>
        /// An exception has been received
        /// </summary>
        [CustomDisplayName("Modbus Exception")]
        public Boolean ModbusException
        {
            get { return Test(this.integerValue, InternalEnum.ModbusException); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.ModbusException, value); }
        }
                
        /// <summary>
        /// SystemError
        /// </summary>
        /// <summary>
        /// General system error
        /// </summary>
        [CustomDisplayName("System Error")]
        public Boolean SystemError
        {
            get { return Test(this.integerValue, InternalEnum.SystemError); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.SystemError, value); }
        }
                
        /// <summary>
        /// SystemInitializing
        /// </summary>
        /// <summary>
        /// System is initializing
        /// </summary>
        [CustomDisplayName("System Initializing")]
        public Boolean SystemInitializing
        {
            get { return Test(this.integerValue, InternalEnum.SystemInitializing); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.SystemInitializing, value); }
        }
                
        /// <summary>
        /// ShortHeaderReceived
        /// </summary>
        /// <summary>
        /// Short header received
        /// </summary>
        [CustomDisplayName("Short Header Received")]
        public Boolean ShortHeaderReceived
        {
            get { return Test(this.integerValue, InternalEnum.ShortHeaderReceived); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.ShortHeaderReceived, value); }
        }
                
        /// <summary>
        /// ShortPacketReceived
        /// </summary>
        /// <summary>
        /// Short packet received
        /// </summary>
        [CustomDisplayName("Short Packet Received")]
        public Boolean ShortPacketReceived
        {
            get { return Test(this.integerValue, InternalEnum.ShortPacketReceived); }
            set { this.integerValue = Set(this.integerValue, InternalEnum.ShortPacketReceived, value); }
        }           
                
        #endregion

        #region Helper Methods
        static Boolean Test(Int32 status, InternalEnum bit)
        {
            // A bit counts as set only when every bit of the mask is present. Each mask here is a
            // single bit, so this is a plain test of that bit.
            return (status & (Int32)bit) == (Int32)bit;
        }

        static Int32 Set(Int32 status, InternalEnum bit, Boolean value)
        {
            // Setting ORs the bit in and clearing ANDs with its complement; all other bits,
            // including unnamed ones, are left unchanged.
            return value ? status | (Int32)bit : status & ~(Int32)bit;
        }
        #endregion

        /// <summary>
        /// Returns a dictionary with the bit names and help links. The key is the bit name and the value is the help link string
        /// </summary>
        public static IDictionary<String, String> BitHelpLinks
        {
            // The keys match the property names, but some anchors differ from them, for example
            // SystemInit, BadHeader and BadPacket. The path is rebuilt from the install directory
            // on each read.
            get { return new Dictionary<string, string> 
            { 
                {"Connected", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/modbusstatus.html#Connected", SoftwareEnvironment.InstallDir)},
                {"SocketError", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/modbusstatus.html#SocketError", SoftwareEnvironment.InstallDir)},
                {"ModbusException", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/modbusstatus.html#ModbusException", SoftwareEnvironment.InstallDir)},
                {"SystemError", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/modbusstatus.html#SystemError", SoftwareEnvironment.InstallDir)},
                {"SystemInitializing", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/modbusstatus.html#SystemInit", SoftwareEnvironment.InstallDir)},
                {"ShortHeaderReceived", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/modbusstatus.html#BadHeader", SoftwareEnvironment.InstallDir)},
                {"ShortPacketReceived", String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/modbusstatus.html#BadPacket", SoftwareEnvironment.InstallDir)},
            }; }
        }

        /// <summary>
        /// Determines if the specified object is equal to the current instance of ModbusStatus
        /// </summary>                
        /// <param name="obj">The object that is being compared</param>                
        /// <returns>True if the specified object is the same as the current instance of ModbusStatus; False otherwise</returns>        
        public override Boolean Equals(Object obj)
        {
            if (obj is ModbusStatus)
            {
                // Two instances are equal when their whole status words match, which fits
                // GetHashCode returning that same word.
                return (obj as ModbusStatus).MaskValue == MaskValue;
            }
            else
            {
                // Objects of any other type, including a boxed Int32, fall through to reference
                // equality, which is always false here.
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Returns the string representation of the enumeration bits that are set
        /// </summary>
        /// <returns>A string representing the enumeration bits that are set</returns>
        public override String ToString()
        {
            // On a Flags enum, bits with no named member make ToString return the number rather
            // than a list of names. A value of zero gives "None".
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

            return EnumInformation.GetValueName((InternalEnum)this.MaskValue, "modbusstatus");
        }


        /// <summary>
        /// Returns the hashcode for the current instance of ModbusStatus
        /// </summary>
        /// <returns>The hashcode for the current instance of ModbusStatus</returns>
        public override Int32 GetHashCode()
        {
            // The status word itself is the hash, so equal masks always give equal hashes.
            return this.integerValue;
        }
    }
}
