namespace Garvaren.A3200.SystemDLLWrapper
{
    /// <summary>
    /// A list of unexpected failures.
    /// </summary>
    internal enum UnexpectedFailureErrorLocation
    {
        /// <summary>
        /// Operation timed out waiting for an event.
        /// </summary>
        ForeverLoopEventFail = 1,

        /// <summary>
        /// Error mapping memory.
        /// </summary>
        FireWireInitMemMap = 2,

        /// <summary>
        /// Error allocating memory.
        /// </summary>
        FireWireInitMemAlloc = 3,

        /// <summary>
        /// Error mapping physical memory.
        /// </summary>
        FireWireInitMemPhys = 4,

        /// <summary>
        /// FireWire interrupt(s) not active.
        /// Check firmware and interface versions.
        /// </summary>
        FireWireInitIntFail = 5,

        /// <summary>
        /// Hardware shut down from FireWire error.
        /// </summary>
        FireWireExit1 = 6,

        /// <summary>
        /// Hardware shut down from FireWire error.
        /// </summary>
        FireWireExit2 = 7,

        /// <summary>
        /// Hardware shut down from FireWire error.
        /// </summary>
        FireWireExit3 = 8,

        /// <summary>
        /// Operation timed out waiting for response channel semaphore.
        /// </summary>
        CommandSemCreate = 9,

        /// <summary>
        /// Service initialization error.
        /// </summary>
        ResponseSemCreate = 10,

        /// <summary>
        /// Error mapping shared memory.
        /// </summary>
        SharedMemCreate = 11,

        /// <summary>
        /// FireWire thread creation error.
        /// </summary>
        CallbackIntCreate = 12,

        /// <summary>
        /// FireWire thread priority error.
        /// </summary>
        PriorityError = 13,

        /// <summary>
        /// Operation timed out waiting for isochronous transmit done event.
        /// </summary>
        FireWireEventIsoTx = 14,

        /// <summary>
        /// Operation timed out waiting for isochronous receive done event.
        /// </summary>
        FireWireEventIsoRx = 15,

        /// <summary>
        /// Operation timed out waiting for isochronous active event.
        /// </summary>
        FireWireEventMoveActiveFail = 16,

        /// <summary>
        /// Operation timed out waiting for self-ID event.
        /// </summary>
        FireWireEventSelfIDFail = 17,

        /// <summary>
        /// Operation timed out waiting for self-ID event.
        /// </summary>
        EventSelfIDTimeout = 18,

        /// <summary>
        /// Operation timed out waiting for FireWire receive request event.
        /// </summary>
        FireWireEventAsyncRcvFail = 19,

        /// <summary>
        /// Operation timed out waiting for isochronous receive all event.
        /// </summary>
        FireWireEventIsoRcvAllFail = 20,

        /// <summary>
        /// Operation timed out waiting for isochronous completion event.
        /// </summary>
        EventSetCallback = 21,

        /// <summary>
        /// Error initializing isochronous response receive context.
        /// </summary>
        FireWireContextInitFail1 = 22,

        /// <summary>
        /// Error initializing isochronous command receive context.
        /// </summary>
        FireWireContextInitFailR = 23,

        /// <summary>
        /// Error initializing isochronous command transmit context.
        /// </summary>
        FireWireContextInitFailT = 24,

        /// <summary>
        /// Unexpected error allocating context program memory.
        /// </summary>
        FireWireContextInitMem = 25,

        /// <summary>
        /// Unexpected self-ID packet format.
        /// </summary>
        FireWireSelfIDFormat = 26,

        /// <summary>
        /// Possible loss of isochronous command channel.
        /// </summary>
        DriveResponseFail = 27,
    }
}
