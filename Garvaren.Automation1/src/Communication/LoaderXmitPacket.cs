namespace Garvaren.Automation1.Communication
{
    /// <summary>A single firmware xmit packet that will be sent over the wire to communicate with a firmware device in bootloader mode.</summary>
    public class LoaderXmitPacket
    {
        /// <summary>Internal default constructor.</summary>
        internal LoaderXmitPacket()
        {
        }

        /// <summary>Initializes a new instance of the LoaderXmitPacket type.</summary>
        /// <param name="data">The raw contents of the packet.</param>
        public LoaderXmitPacket(uint[] data)
        {
            // The packet words are kept by reference and sent as raw 32-bit values.
            Data = data;
        }

        internal int Data_Length
        {
            // This is the number of 32-bit words, not bytes. For example, 4 words are 16 bytes.
            get { return Data.Length; }
        }

        /// <summary>The raw contents of the packet.</summary>
        public uint[] Data { get; internal set; } = new uint[0];
    }
}
