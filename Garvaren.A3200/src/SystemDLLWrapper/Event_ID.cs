/*
 * Names six event IDs from 0 to 5, each with a matching CustomDisplayName. EVENT_UNKNOWN_EVENT
 * holds 0, so a default Event_ID reads as unknown.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum Event_ID : int
    { 
		
		[CustomDisplayName("EVENT_UNKNOWN_EVENT")] 
		EVENT_UNKNOWN_EVENT = 0,
		
		[CustomDisplayName("EVENT_RESET")] 
		EVENT_RESET = 1,
		
		[CustomDisplayName("EVENT_RESETTING")] 
		EVENT_RESETTING = 2,
		
		[CustomDisplayName("EVENT_SCOPE_READY")] 
		EVENT_SCOPE_READY = 3,
		
		[CustomDisplayName("EVENT_SMC_RESET")] 
		EVENT_SMC_RESET = 4,
		
		[CustomDisplayName("EVENT_SMC_RESETTING")] 
		EVENT_SMC_RESETTING = 5,
    }
}
