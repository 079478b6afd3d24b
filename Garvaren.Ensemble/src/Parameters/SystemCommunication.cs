namespace Garvaren.Ensemble.Parameters
{    
    #region SystemCommunicationModbusSlaveParameterCategory
    /// <summary>Modbus Slave</summary>
    public class SystemCommunicationModbusSlaveParameterCategory : ParameterCategory
    {
        #region Internal Declarations
        /// <summary>
        /// Each field holds the parameter object returned by the creator, so every accessor hands
        /// out that same shared instance rather than a copy made per call.
        /// </summary>
        TypedParameter<int> ModbusSlaveUnitID_;
        TypedParameter<int> ModbusSlaveInputWords_;
        TypedParameter<int> ModbusSlaveOutputWords_;
        TypedParameter<int> ModbusSlaveInputBits_;
        TypedParameter<int> ModbusSlaveOutputBits_;
        TypedParameter<int> ModbusSlaveInputWordsOffset_;
        TypedParameter<int> ModbusSlaveOutputWordsOffset_;
        TypedParameter<int> ModbusSlaveInputBitsOffset_;
        TypedParameter<int> ModbusSlaveOutputBitsOffset_;
        TypedParameter<int> ModbusSlaveRWReadOffset_;
        TypedParameter<int> ModbusSlaveRWWriteOffset_;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        internal SystemCommunicationModbusSlaveParameterCategory(IParameterCreator creator, int contextKey) { init(creator, contextKey); }
        /// <summary>
        /// Parameter creation/initialization.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey)
        {
            // Each string must match a system parameter name the creator knows. The cast to
            // TypedParameter<int> throws InvalidCastException if the creator returns a parameter
            // of another element type.
            ModbusSlaveUnitID_ = (TypedParameter<int>)(creator.CreateSystem("ModbusSlaveUnitID", contextKey));
            ModbusSlaveInputWords_ = (TypedParameter<int>)(creator.CreateSystem("ModbusSlaveInputWords", contextKey));
            ModbusSlaveOutputWords_ = (TypedParameter<int>)(creator.CreateSystem("ModbusSlaveOutputWords", contextKey));
            ModbusSlaveInputBits_ = (TypedParameter<int>)(creator.CreateSystem("ModbusSlaveInputBits", contextKey));
            ModbusSlaveOutputBits_ = (TypedParameter<int>)(creator.CreateSystem("ModbusSlaveOutputBits", contextKey));
            ModbusSlaveInputWordsOffset_ = (TypedParameter<int>)(creator.CreateSystem("ModbusSlaveInputWordsOffset", contextKey));
            ModbusSlaveOutputWordsOffset_ = (TypedParameter<int>)(creator.CreateSystem("ModbusSlaveOutputWordsOffset", contextKey));
            ModbusSlaveInputBitsOffset_ = (TypedParameter<int>)(creator.CreateSystem("ModbusSlaveInputBitsOffset", contextKey));
            ModbusSlaveOutputBitsOffset_ = (TypedParameter<int>)(creator.CreateSystem("ModbusSlaveOutputBitsOffset", contextKey));
            ModbusSlaveRWReadOffset_ = (TypedParameter<int>)(creator.CreateSystem("ModbusSlaveRWReadOffset", contextKey));
            ModbusSlaveRWWriteOffset_ = (TypedParameter<int>)(creator.CreateSystem("ModbusSlaveRWWriteOffset", contextKey));


            // This category has no subcategories. The array order here is the order the base
            // category lists its parameters, so a parameter left out of this array is not part of
            // the category's own list, even though its accessor still works.
            init("Modbus Slave", new ParameterCategory[0] {
			},
			new Parameter[] {
   				ModbusSlaveUnitID_,
				ModbusSlaveInputWords_,
				ModbusSlaveOutputWords_,
				ModbusSlaveInputBits_,
				ModbusSlaveOutputBits_,
				ModbusSlaveInputWordsOffset_,
				ModbusSlaveOutputWordsOffset_,
				ModbusSlaveInputBitsOffset_,
				ModbusSlaveOutputBitsOffset_,
				ModbusSlaveRWReadOffset_,
				ModbusSlaveRWWriteOffset_
               });
        }

        #endregion
        
        #region Parameter Accessors
        /// <summary>
        /// Modbus Unit ID.
        /// <para>Valid Values: 0-255</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> ModbusSlaveUnitID { get { return ModbusSlaveUnitID_; } }
        /// <summary>
        /// Readable 16-bit input words.
        /// <para>Valid Values: 0-100</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> ModbusSlaveInputWords { get { return ModbusSlaveInputWords_; } }
        /// <summary>
        /// Writable 16-bit output words.
        /// <para>Valid Values: 0-60</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> ModbusSlaveOutputWords { get { return ModbusSlaveOutputWords_; } }
        /// <summary>
        /// Readable coils (C-Bits).
        /// <para>Valid Values: 0-800</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> ModbusSlaveInputBits { get { return ModbusSlaveInputBits_; } }
        /// <summary>
        /// Writable coils (C-Bits).
        /// <para>Valid Values: 0-480</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> ModbusSlaveOutputBits { get { return ModbusSlaveOutputBits_; } }
        /// <summary>
        /// Offset for readable input words.
        /// <para>Valid Values: 0-60</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> ModbusSlaveInputWordsOffset { get { return ModbusSlaveInputWordsOffset_; } }
        /// <summary>
        /// Offset for writable output words.
        /// <para>Valid Values: 0-30</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> ModbusSlaveOutputWordsOffset { get { return ModbusSlaveOutputWordsOffset_; } }
        /// <summary>
        /// Offset for readable coils (C-Bits).
        /// <para>Valid Values: 0-480</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> ModbusSlaveInputBitsOffset { get { return ModbusSlaveInputBitsOffset_; } }
        /// <summary>
        /// Offset for writable coils (C-Bits).
        /// <para>Valid Values: 0-240</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> ModbusSlaveOutputBitsOffset { get { return ModbusSlaveOutputBitsOffset_; } }
        /// <summary>
        /// Uses the offset of the readable 16-bit input words.
        /// <para>Valid Values: 0-10000</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> ModbusSlaveRWReadOffset { get { return ModbusSlaveRWReadOffset_; } }
        /// <summary>
        /// Uses the offset of the writable 16-bit output words.
        /// <para>Valid Values: 0-10000</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> ModbusSlaveRWWriteOffset { get { return ModbusSlaveRWWriteOffset_; } }
        #endregion
    }
    #endregion
    
    #region SystemCommunicationRS232ParameterCategory
    /// <summary>RS-232</summary>
    public class SystemCommunicationRS232ParameterCategory : ParameterCategory
    {
        #region Internal Declarations
        /// <summary>
        /// Port 0 and port 1 each have the same four settings, declared as two parallel groups.
        /// </summary>
        TypedParameter<int> SerialPort0XonCharacter_;
        TypedParameter<int> SerialPort0XoffCharacter_;
        TypedParameter<int> SerialPort0BaudRate_;
        TypedParameter<int> SerialPort0Setup_;
        TypedParameter<int> SerialPort1XonCharacter_;
        TypedParameter<int> SerialPort1XoffCharacter_;
        TypedParameter<int> SerialPort1BaudRate_;
        TypedParameter<int> SerialPort1Setup_;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        internal SystemCommunicationRS232ParameterCategory(IParameterCreator creator, int contextKey) { init(creator, contextKey); }
        /// <summary>
        /// Parameter creation/initialization.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey)
        {
            // Both serial ports are created with the same contextKey. Only the name prefix,
            // SerialPort0 or SerialPort1, picks the port.
            SerialPort0XonCharacter_ = (TypedParameter<int>)(creator.CreateSystem("SerialPort0XonCharacter", contextKey));
            SerialPort0XoffCharacter_ = (TypedParameter<int>)(creator.CreateSystem("SerialPort0XoffCharacter", contextKey));
            SerialPort0BaudRate_ = (TypedParameter<int>)(creator.CreateSystem("SerialPort0BaudRate", contextKey));
            SerialPort0Setup_ = (TypedParameter<int>)(creator.CreateSystem("SerialPort0Setup", contextKey));
            SerialPort1XonCharacter_ = (TypedParameter<int>)(creator.CreateSystem("SerialPort1XonCharacter", contextKey));
            SerialPort1XoffCharacter_ = (TypedParameter<int>)(creator.CreateSystem("SerialPort1XoffCharacter", contextKey));
            SerialPort1BaudRate_ = (TypedParameter<int>)(creator.CreateSystem("SerialPort1BaudRate", contextKey));
            SerialPort1Setup_ = (TypedParameter<int>)(creator.CreateSystem("SerialPort1Setup", contextKey));


            // This order keeps all port 0 settings ahead of all port 1 settings. Keep the two
            // groups parallel when adding a setting to either port.
            init("RS-232", new ParameterCategory[0] {
			},
			new Parameter[] {
   				SerialPort0XonCharacter_,
				SerialPort0XoffCharacter_,
				SerialPort0BaudRate_,
				SerialPort0Setup_,
				SerialPort1XonCharacter_,
				SerialPort1XoffCharacter_,
				SerialPort1BaudRate_,
				SerialPort1Setup_
               });
        }

        #endregion
        
        #region Parameter Accessors
        /// <summary>
        /// XON character.
        /// <para>Valid Values: [00001300]-00137F00</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> SerialPort0XonCharacter { get { return SerialPort0XonCharacter_; } }
        /// <summary>
        /// XOFF Character.
        /// <para>Valid Values: 00001300-[00137F00]</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> SerialPort0XoffCharacter { get { return SerialPort0XoffCharacter_; } }
        /// <summary>
        /// Baud rate.
        /// <para>Valid Values: [0]-4</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> SerialPort0BaudRate { get { return SerialPort0BaudRate_; } }
        /// <summary>
        /// Options.
        /// <para>Valid Values: 0-[8189]</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> SerialPort0Setup { get { return SerialPort0Setup_; } }
        /// <summary>
        /// XON character.
        /// <para>Valid Values: [00001300]-00137F00</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> SerialPort1XonCharacter { get { return SerialPort1XonCharacter_; } }
        /// <summary>
        /// XOFF Character.
        /// <para>Valid Values: 00001300-[00137F00]</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> SerialPort1XoffCharacter { get { return SerialPort1XoffCharacter_; } }
        /// <summary>
        /// Baud rate.
        /// <para>Valid Values: [0]-4</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> SerialPort1BaudRate { get { return SerialPort1BaudRate_; } }
        /// <summary>
        /// Options.
        /// <para>Valid Values: 0-[8189]</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> SerialPort1Setup { get { return SerialPort1Setup_; } }
        #endregion
    }
    #endregion
    #region SystemCommunicationWebServerParameterCategory
    /// <summary>Web Server</summary>
    public class SystemCommunicationWebServerParameterCategory : ParameterCategory
    {
        #region Internal Declarations
        /// <summary>
        /// The web server category holds only a setup word and a port number.
        /// </summary>
        TypedParameter<int> WebServerSetup_;
        TypedParameter<int> WebServerPort_;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        internal SystemCommunicationWebServerParameterCategory(IParameterCreator creator, int contextKey) { init(creator, contextKey); }
        /// <summary>
        /// Parameter creation/initialization.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey)
        {
            // Setting WebServerPort here only changes the stored parameter. Its accessor's comment
            // notes that the controller or web server must be reset before the new port is used.
            WebServerSetup_ = (TypedParameter<int>)(creator.CreateSystem("WebServerSetup", contextKey));
            WebServerPort_ = (TypedParameter<int>)(creator.CreateSystem("WebServerPort", contextKey));


            // This category has no subcategories. Setup comes before Port in the listed order.
            init("Web Server", new ParameterCategory[0] {
			},
			new Parameter[] {
   				WebServerSetup_,
				WebServerPort_
               });
        }

        #endregion
        
        #region Parameter Accessors
        /// <summary>
        /// A 32-bit value to enable various web server configurations.
        /// <para>Valid Values: 0-7</para>
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> WebServerSetup { get { return WebServerSetup_; } }
        /// <summary>
        /// Port number for the web server. You must reset the controller to apply changes. An alternative to resetting the controller is to reset the Ethernet cards (TR COMM) and the web server (WS COMM). A third alternative would be to restart the web server (WS RESTART).
        /// <para>Units: No Units</para>
        /// </summary>
        public TypedParameter<int> WebServerPort { get { return WebServerPort_; } }
        #endregion
    }
    #endregion
}
