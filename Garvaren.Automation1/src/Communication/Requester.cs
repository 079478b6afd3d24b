/*
 * Builds a client facade over an IRequestLayer and classifies routing keys. The Requester
 * constructor checks the layer and creates a SendHelper over it. It then creates one
 * RegistrationList, installs that list's ProcessIncomingMessage as the layer's incoming-message
 * handler, and gives the same list plus the SendHelper to both the register and unregister
 * helpers. All three helpers therefore work through one layer, and the two registration helpers
 * share one list. The version, login state, Wait and LogOut members forward straight to the layer.
 * SendHelper.IsEvent maps an opcode and subcode pair to true or false through a fixed table and
 * throws for any pair outside that table.
 */
namespace Garvaren.Automation1.Communication
{
    using Garvaren.Automation1.Communication.ClientServer;
    using System;

    /// <summary>
    /// Registers listeners for incoming events.
    /// </summary>
    /// <seealso cref="Requester"/>
    public sealed partial class Requester
    {
        /// <summary>
        /// The request layer
        /// </summary>
        private readonly IRequestLayer requestLayer;

        /// <summary>
        /// Initializes a new instance of the Requester class.
        /// </summary>
        /// <param name="requestLayer">The request layer.</param>
        public Requester(IRequestLayer requestLayer)
        {
            // The null check happens before anything else, so a null layer fails here with
            // ArgumentNullException instead of later when a helper or a forwarding member first
            // touches the field. The forwarding members such as ServerVersion, IsLoggedIn, Wait
            // and LogOut rely on this field never being null.
            this.requestLayer = requestLayer ?? throw new ArgumentNullException(nameof(requestLayer));

            // Send has to be assigned before the register and unregister helpers are built,
            // because both helpers receive this.Send. If this line came later they would be handed
            // a null SendHelper.
            this.Send = new SendHelper(this.requestLayer);

            // The list is kept only in this local variable and is not stored on the Requester.
            // After the constructor returns, it can be reached only through the handler delegate
            // installed on the layer and through the two helpers built below.
            var registrations = new RegistrationList();
            // The handler is set by plain assignment rather than by adding to a delegate, so the
            // list's ProcessIncomingMessage becomes the value of the layer's handler property.
            // From this point the layer can call into the same list that Register and Unregister
            // change.
            this.requestLayer.ProcessIncomingMessageHandler = registrations.ProcessIncomingMessage;

            // The register helper gets the shared list and the SendHelper. Registrations it makes
            // go into the same list whose ProcessIncomingMessage the layer now calls.
            this.Register = new RegistrationList.RegisterHelper(registrations, this.Send);
            // The unregister helper is built over the same list instance as the register helper,
            // so it can remove entries that Register added. Building it over a new list would
            // leave those entries in place.
            this.Unregister = new RegistrationList.UnregisterHelper(registrations, this.Send);
        }

        /// <summary>
        /// Gets the a1 server default TCP port.
        /// </summary>
        /// <value>The default TCP port.</value>
        public static int DefaultTcpPort
        {
            // The getter has no state and no setter. Every read returns the same constant, whether
            // or not any Requester instance exists.
            get
            {
                // The port number is fixed in code. Changing it changes the default for every
                // caller that reads DefaultTcpPort.
                return 12200;
            }
        }

        /// <summary>
        /// Gets the send helper.
        /// </summary>
        /// <value>The send helper.</value>
        /// <seealso cref="SendHelper"/>
        public SendHelper Send { get; }

        /// <summary>
        /// Gets the register helper.
        /// </summary>
        /// <value>The register helper.</value>
        /// <seealso cref="RegistrationList.RegisterHelper"/>
        public RegistrationList.RegisterHelper Register { get; }

        /// <summary>
        /// Gets the unregister helper.
        /// </summary>
        /// <value>The unregister helper.</value>
        /// <seealso cref="RegistrationList.UnregisterHelper"/>
        public RegistrationList.UnregisterHelper Unregister { get; }

        /// <summary>
        /// Gets the A1 server version.
        /// </summary>
        /// <value>The client server version.</value>
        public Version ServerVersion => this.requestLayer.ServerVersion;

        /// <summary>
        /// Gets a value indicating whether the client is connected to a server.
        /// </summary>
        /// <value><c>true</c> if this instance is logged in; otherwise, <c>false</c>.</value>
        public bool IsLoggedIn => this.requestLayer.IsLoggedIn;

        /// <summary>
        /// Wait for the request process is complete.
        /// </summary>
        public void Wait() => this.requestLayer.Wait();

        /// <summary>
        /// Logs out from the server.
        /// </summary>
        public void LogOut() => this.requestLayer.LogOut();

        /// <summary>
        /// Helper class sending requests
        /// </summary>
        public sealed partial class SendHelper
        {
            /// <summary>
            /// The request layer
            /// </summary>
            private readonly IRequestLayer requestLayer;

            /// <summary>
            /// Initializes a new instance of the <see cref="SendHelper"/> class.
            /// </summary>
            /// <param name="requestLayer">The request layer.</param>
            internal SendHelper(IRequestLayer requestLayer)
            {
                // This constructor does no null check of its own. It is internal, and the only
                // call site shown is the Requester constructor, which has already rejected a null
                // layer.
                this.requestLayer = requestLayer;
            }

            /// <summary>
            /// Determines whether the specified <paramref name="routingKey"/> is event.
            /// </summary>
            /// <param name="routingKey">The routing key.</param>
            /// <returns><c>true</c> if the specified routing key is event; otherwise, <c>false</c>.</returns>
            public static bool IsEvent(RoutingKey routingKey)
            {
                // The table is a two-level switch, first on Opcode and then on Subcode. Every
                // reachable path ends in a return or a throw, so no case falls through to another.
                // For example, Opcode 0x7 with Subcode 0x3 enters the outer case 0x7, then the
                // inner case 0x3, and returns true.
                switch (routingKey.Opcode)
                {
                    // Opcode 0 has no subcode table. It is rejected at once, whatever its subcode,
                    // and the exception carries the same "subcode not found" text that the other
                    // opcodes use.
                    case 0x0:
                        // ExceptionResolver builds the exception object and this throw statement
                        // raises it. The message is the routing key formatted with string.Format,
                        // so its text depends on how RoutingKey turns itself into a string.
                        throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string.Format("{0}, subcode not found", routingKey));

                    // Opcode 0x1 accepts exactly one subcode.
                    case 0x1:
                        // Only Subcode 0x1 is listed here. Any other subcode under opcode 0x1
                        // leaves the inner switch and reaches the throw below.
                        switch (routingKey.Subcode)
                        {
                            case 0x1:
                                // Opcode 0x1, Subcode 0x1 is classed as not an event.
                                return false;
                        }

                        // A pair that reaches this throw is neither true nor false; the caller
                        // gets an exception instead of a bool. For example, Opcode 0x1 with
                        // Subcode 0x2 ends here.
                        throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string.Format("{0}, subcode not found", routingKey));

                    // Opcode 0x2 accepts Subcodes 0x1 through 0xD with no gaps, and every one of
                    // them returns false.
                    case 0x2:
                        switch (routingKey.Subcode)
                        {
                            case 0x1:
                                return false;

                            case 0x2:
                                return false;

                            case 0x3:
                                return false;

                            case 0x4:
                                return false;

                            case 0x5:
                                return false;

                            case 0x6:
                                return false;

                            case 0x7:
                                return false;

                            case 0x8:
                                return false;

                            case 0x9:
                                return false;

                            case 0xA:
                                return false;

                            case 0xB:
                                return false;

                            case 0xC:
                                return false;

                            case 0xD:
                                return false;
                        }

                        // Under opcode 0x2, a subcode of 0 or above 0xD ends here. For example,
                        // Subcode 0xE throws rather than returning false.
                        throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string.Format("{0}, subcode not found", routingKey));

                    // Opcode 0x3 has the largest subcode table, and every listed subcode returns
                    // false. The table is not contiguous: Subcodes 0x2, 0x3 and 0x4 are missing
                    // after 0x1, and more gaps appear further down.
                    case 0x3:
                        switch (routingKey.Subcode)
                        {
                            // Subcode 0x1 is followed directly by 0x5. A routing key with Opcode
                            // 0x3 and Subcode 0x2, 0x3 or 0x4 therefore throws instead of
                            // returning false.
                            case 0x1:
                                return false;

                            case 0x5:
                                return false;

                            case 0x6:
                                return false;

                            case 0x7:
                                return false;

                            case 0x8:
                                return false;

                            case 0x9:
                                return false;

                            case 0xA:
                                return false;

                            case 0xB:
                                return false;

                            case 0xC:
                                return false;

                            case 0xD:
                                return false;

                            case 0xE:
                                return false;

                            case 0xF:
                                return false;

                            case 0x10:
                                return false;

                            case 0x11:
                                return false;

                            case 0x12:
                                return false;

                            case 0x13:
                                return false;

                            case 0x14:
                                return false;

                            case 0x15:
                                return false;

                            case 0x16:
                                return false;

                            case 0x17:
                                return false;

                            case 0x18:
                                return false;

                            case 0x19:
                                return false;

                            case 0x1A:
                                return false;

                            case 0x1B:
                                return false;

                            case 0x1C:
                                return false;

                            case 0x1D:
                                return false;

                            case 0x1E:
                                return false;

                            case 0x1F:
                                return false;

                            case 0x20:
                                return false;

                            case 0x21:
                                return false;

                            case 0x22:
                                return false;

                            case 0x23:
                                return false;

                            case 0x24:
                                return false;

                            case 0x25:
                                return false;

                            case 0x26:
                                return false;

                            case 0x27:
                                return false;

                            case 0x28:
                                return false;

                            case 0x29:
                                return false;

                            case 0x2A:
                                return false;

                            case 0x2B:
                                return false;

                            case 0x2C:
                                return false;

                            case 0x2D:
                                return false;

                            case 0x2E:
                                return false;

                            // Subcode 0x2F is absent between 0x2E and 0x30, and 0x31 through 0x36
                            // are absent after 0x30. Keys with those subcodes under opcode 0x3
                            // reach the throw at the end of this block.
                            case 0x30:
                                return false;

                            case 0x37:
                                return false;

                            case 0x38:
                                return false;

                            case 0x39:
                                return false;

                            case 0x3A:
                                return false;

                            case 0x3B:
                                return false;

                            case 0x3C:
                                return false;

                            case 0x3D:
                                return false;

                            case 0x3E:
                                return false;

                            // Subcode 0x3F is skipped before this case, and 0x43 and 0x44 are
                            // skipped after 0x42. Each of those throws under opcode 0x3.
                            case 0x40:
                                return false;

                            case 0x41:
                                return false;

                            case 0x42:
                                return false;

                            case 0x45:
                                return false;

                            case 0x46:
                                return false;

                            case 0x47:
                                return false;

                            case 0x48:
                                return false;

                            case 0x49:
                                return false;

                            case 0x4A:
                                return false;

                            case 0x4B:
                                return false;

                            case 0x4C:
                                return false;

                            case 0x4D:
                                return false;

                            case 0x4E:
                                return false;

                            case 0x4F:
                                return false;

                            case 0x50:
                                return false;

                            case 0x51:
                                return false;

                            case 0x52:
                                return false;

                            case 0x53:
                                return false;

                            case 0x54:
                                return false;

                            case 0x55:
                                return false;

                            case 0x56:
                                return false;

                            case 0x57:
                                return false;

                            case 0x58:
                                return false;

                            // Subcodes 0x59 and 0x5A are not listed, and 0x5F is not listed
                            // either. Adding a new subcode here means inserting a case; otherwise
                            // it keeps throwing.
                            case 0x5B:
                                return false;

                            case 0x5C:
                                return false;

                            case 0x5D:
                                return false;

                            case 0x5E:
                                return false;

                            case 0x60:
                                return false;

                            case 0x61:
                                return false;

                            case 0x62:
                                return false;

                            case 0x63:
                                return false;

                            case 0x64:
                                return false;

                            case 0x65:
                                return false;

                            case 0x66:
                                return false;

                            case 0x67:
                                return false;

                            // Subcode 0x68 is absent before this case, and 0x74 is absent later.
                            // The highest subcode accepted under opcode 0x3 is 0x91.
                            case 0x69:
                                return false;

                            case 0x6A:
                                return false;

                            case 0x6B:
                                return false;

                            case 0x6C:
                                return false;

                            case 0x6D:
                                return false;

                            case 0x6E:
                                return false;

                            case 0x6F:
                                return false;

                            case 0x70:
                                return false;

                            case 0x71:
                                return false;

                            case 0x72:
                                return false;

                            case 0x73:
                                return false;

                            case 0x75:
                                return false;

                            case 0x76:
                                return false;

                            case 0x77:
                                return false;

                            case 0x78:
                                return false;

                            case 0x79:
                                return false;

                            case 0x7A:
                                return false;

                            case 0x7B:
                                return false;

                            case 0x7C:
                                return false;

                            case 0x7D:
                                return false;

                            case 0x7E:
                                return false;

                            case 0x7F:
                                return false;

                            case 0x80:
                                return false;

                            case 0x81:
                                return false;

                            case 0x82:
                                return false;

                            case 0x83:
                                return false;

                            case 0x84:
                                return false;

                            case 0x85:
                                return false;

                            case 0x86:
                                return false;

                            case 0x87:
                                return false;

                            case 0x88:
                                return false;

                            case 0x89:
                                return false;

                            case 0x8A:
                                return false;

                            case 0x8B:
                                return false;

                            case 0x8C:
                                return false;

                            case 0x8D:
                                return false;

                            case 0x8E:
                                return false;

                            case 0x8F:
                                return false;

                            case 0x90:
                                return false;

                            case 0x91:
                                return false;
                        }

                        // Any subcode under opcode 0x3 that is not listed ends here. That includes
                        // the gaps noted above and every value above 0x91.
                        throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string.Format("{0}, subcode not found", routingKey));

                    // Opcode 0x4 accepts Subcodes 0x1 through 0x1B, then only 0x32 and 0x33. All
                    // of them return false except Subcode 0x11.
                    case 0x4:
                        switch (routingKey.Subcode)
                        {
                            case 0x1:
                                return false;

                            case 0x2:
                                return false;

                            case 0x3:
                                return false;

                            case 0x4:
                                return false;

                            case 0x5:
                                return false;

                            case 0x6:
                                return false;

                            case 0x7:
                                return false;

                            case 0x8:
                                return false;

                            case 0x9:
                                return false;

                            case 0xA:
                                return false;

                            case 0xB:
                                return false;

                            case 0xC:
                                return false;

                            case 0xD:
                                return false;

                            case 0xE:
                                return false;

                            case 0xF:
                                return false;

                            case 0x10:
                                return false;

                            // This is the only subcode under opcode 0x4 classed as an event. For
                            // example, Opcode 0x4 with Subcode 0x11 returns true, while 0x10 and
                            // 0x12 return false.
                            case 0x11:
                                return true;

                            case 0x12:
                                return false;

                            case 0x13:
                                return false;

                            case 0x14:
                                return false;

                            case 0x15:
                                return false;

                            case 0x16:
                                return false;

                            case 0x17:
                                return false;

                            case 0x18:
                                return false;

                            case 0x19:
                                return false;

                            case 0x1A:
                                return false;

                            case 0x1B:
                                return false;

                            // Subcodes 0x1C through 0x31 are not listed under opcode 0x4, so for
                            // instance Subcode 0x20 throws. The table resumes at 0x32.
                            case 0x32:
                                return false;

                            case 0x33:
                                return false;
                        }

                        // Under opcode 0x4, any subcode of 0, in the 0x1C to 0x31 gap, or above
                        // 0x33 reaches this throw.
                        throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string.Format("{0}, subcode not found", routingKey));

                    // Opcode 0x5 accepts only Subcodes 0x1 and 0x2, and both return false.
                    case 0x5:
                        switch (routingKey.Subcode)
                        {
                            case 0x1:
                                return false;

                            case 0x2:
                                return false;
                        }

                        // Any other subcode under opcode 0x5 throws here.
                        throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string.Format("{0}, subcode not found", routingKey));

                    // Opcode 0x6 starts at Subcode 0x2 and runs without gaps to 0x21. Every listed
                    // subcode returns false.
                    case 0x6:
                        switch (routingKey.Subcode)
                        {
                            // Subcode 0x1 is not listed for opcode 0x6, so Opcode 0x6 with Subcode
                            // 0x1 throws even though most other opcodes accept Subcode 0x1.
                            case 0x2:
                                return false;

                            case 0x3:
                                return false;

                            case 0x4:
                                return false;

                            case 0x5:
                                return false;

                            case 0x6:
                                return false;

                            case 0x7:
                                return false;

                            case 0x8:
                                return false;

                            case 0x9:
                                return false;

                            case 0xA:
                                return false;

                            case 0xB:
                                return false;

                            case 0xC:
                                return false;

                            case 0xD:
                                return false;

                            case 0xE:
                                return false;

                            case 0xF:
                                return false;

                            case 0x10:
                                return false;

                            case 0x11:
                                return false;

                            case 0x12:
                                return false;

                            case 0x13:
                                return false;

                            case 0x14:
                                return false;

                            case 0x15:
                                return false;

                            case 0x16:
                                return false;

                            case 0x17:
                                return false;

                            case 0x18:
                                return false;

                            case 0x19:
                                return false;

                            case 0x1A:
                                return false;

                            case 0x1B:
                                return false;

                            case 0x1C:
                                return false;

                            case 0x1D:
                                return false;

                            case 0x1E:
                                return false;

                            case 0x1F:
                                return false;

                            case 0x20:
                                return false;

                            case 0x21:
                                return false;
                        }

                        // Under opcode 0x6, Subcode 0x1 and any subcode above 0x21 end here.
                        throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string.Format("{0}, subcode not found", routingKey));

                    // Opcode 0x7 has four subcodes. Only 0x1 returns false; 0x2, 0x3 and 0x4
                    // return true, which makes this the opcode with the most subcodes classed as
                    // events.
                    case 0x7:
                        switch (routingKey.Subcode)
                        {
                            case 0x1:
                                return false;

                            // From this case through 0x4 the method returns true. For example,
                            // Opcode 0x7 with Subcode 0x2 is reported as an event.
                            case 0x2:
                                return true;

                            case 0x3:
                                return true;

                            case 0x4:
                                return true;
                        }

                        // Under opcode 0x7, a subcode of 0 or above 0x4 throws here.
                        throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string.Format("{0}, subcode not found", routingKey));

                    // Opcode 0x8 accepts Subcodes 0x1 through 0xF and 0x18 through 0x32. Subcodes
                    // 0x10 through 0x17 are not listed, so they throw.
                    case 0x8:
                        switch (routingKey.Subcode)
                        {
                            case 0x1:
                                return false;

                            case 0x2:
                                return false;

                            case 0x3:
                                return false;

                            case 0x4:
                                return false;

                            case 0x5:
                                return false;

                            case 0x6:
                                return false;

                            case 0x7:
                                return false;

                            case 0x8:
                                return false;

                            case 0x9:
                                return false;

                            case 0xA:
                                return false;

                            case 0xB:
                                return false;

                            case 0xC:
                                return false;

                            case 0xD:
                                return false;

                            case 0xE:
                                return false;

                            case 0xF:
                                return false;

                            // This case resumes after the gap that starts at 0x10. For example,
                            // Opcode 0x8 with Subcode 0x15 throws, while Subcode 0x18 returns
                            // false.
                            case 0x18:
                                return false;

                            case 0x19:
                                return false;

                            // Subcode 0x1A is the only event under opcode 0x8. Its neighbours 0x19
                            // and 0x1B both return false.
                            case 0x1A:
                                return true;

                            case 0x1B:
                                return false;

                            case 0x1C:
                                return false;

                            case 0x1D:
                                return false;

                            case 0x1E:
                                return false;

                            case 0x1F:
                                return false;

                            case 0x20:
                                return false;

                            case 0x21:
                                return false;

                            case 0x22:
                                return false;

                            case 0x23:
                                return false;

                            case 0x24:
                                return false;

                            case 0x25:
                                return false;

                            case 0x26:
                                return false;

                            case 0x27:
                                return false;

                            case 0x28:
                                return false;

                            case 0x29:
                                return false;

                            case 0x2A:
                                return false;

                            case 0x2B:
                                return false;

                            case 0x2C:
                                return false;

                            case 0x2D:
                                return false;

                            case 0x2E:
                                return false;

                            case 0x2F:
                                return false;

                            case 0x30:
                                return false;

                            case 0x31:
                                return false;

                            case 0x32:
                                return false;
                        }

                        // Under opcode 0x8, a subcode of 0, in the 0x10 to 0x17 gap, or above 0x32
                        // ends here.
                        throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string.Format("{0}, subcode not found", routingKey));

                    // Opcode 0x9 accepts Subcodes 0x1 to 0x4, and all of them return false.
                    case 0x9:
                        switch (routingKey.Subcode)
                        {
                            case 0x1:
                                return false;

                            case 0x2:
                                return false;

                            case 0x3:
                                return false;

                            case 0x4:
                                return false;
                        }

                        // Any other subcode under opcode 0x9 throws here.
                        throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string.Format("{0}, subcode not found", routingKey));

                    // Opcode 0xA accepts three subcodes, and only the last of them is classed as
                    // an event.
                    case 0xA:
                        switch (routingKey.Subcode)
                        {
                            case 0x1:
                                return false;

                            case 0x2:
                                return false;

                            case 0x3:
                                // For example, Opcode 0xA with Subcode 0x3 returns true, while
                                // Subcodes 0x1 and 0x2 return false.
                                return true;
                        }

                        // Under opcode 0xA, any subcode outside 0x1 to 0x3 throws here.
                        throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string.Format("{0}, subcode not found", routingKey));

                    // Opcode 0xB accepts Subcodes 0x1 to 0x8 with no gaps, and none of them is an
                    // event.
                    case 0xB:
                        switch (routingKey.Subcode)
                        {
                            case 0x1:
                                return false;

                            case 0x2:
                                return false;

                            case 0x3:
                                return false;

                            case 0x4:
                                return false;

                            case 0x5:
                                return false;

                            case 0x6:
                                return false;

                            case 0x7:
                                return false;

                            case 0x8:
                                return false;
                        }

                        // Any other subcode under opcode 0xB throws here.
                        throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string.Format("{0}, subcode not found", routingKey));

                    // Opcode 0xC accepts Subcodes 0x1 to 0x8. Only 0x2 and 0x3 return true.
                    case 0xC:
                        switch (routingKey.Subcode)
                        {
                            case 0x1:
                                return false;

                            // Subcodes 0x2 and 0x3 are the two events under opcode 0xC. Subcode
                            // 0x1 and Subcodes 0x4 through 0x8 return false.
                            case 0x2:
                                return true;

                            case 0x3:
                                return true;

                            case 0x4:
                                return false;

                            case 0x5:
                                return false;

                            case 0x6:
                                return false;

                            case 0x7:
                                return false;

                            case 0x8:
                                return false;
                        }

                        // Under opcode 0xC, any subcode outside 0x1 to 0x8 throws here.
                        throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string.Format("{0}, subcode not found", routingKey));

                    // Opcodes 0xD, 0xE and 0xF each accept only Subcodes 0x1 and 0x2, and all of
                    // these return false.
                    case 0xD:
                        switch (routingKey.Subcode)
                        {
                            case 0x1:
                                return false;

                            case 0x2:
                                return false;
                        }

                        throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string.Format("{0}, subcode not found", routingKey));

                    // Opcode 0xE follows the same two-subcode pattern as 0xD.
                    case 0xE:
                        switch (routingKey.Subcode)
                        {
                            case 0x1:
                                return false;

                            case 0x2:
                                return false;
                        }

                        throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string.Format("{0}, subcode not found", routingKey));

                    // Opcode 0xF is the highest opcode in the table, and it also has only Subcodes
                    // 0x1 and 0x2.
                    case 0xF:
                        switch (routingKey.Subcode)
                        {
                            case 0x1:
                                return false;

                            case 0x2:
                                return false;
                        }

                        // Any other subcode under opcode 0xF throws here.
                        throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string.Format("{0}, subcode not found", routingKey));
                }

                // This throw is reached only when no outer case matched, meaning any opcode above
                // 0xF or any value the outer switch does not list. It is the only throw whose
                // message says "opcode not found". For example, Opcode 0x10 ends here without its
                // subcode being examined.
                throw ExceptionResolver.InternalErrorException_RequestProcessing_UnknownRequestForRegistration(string.Format("{0}, opcode not found", routingKey));
            }
        }
    }
}
