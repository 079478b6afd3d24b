/*
 * Names nine blocks, BLOCK_0 to BLOCK_8, whose int value equals the digit in the name, each with
 * an identical CustomDisplayName. BLOCK_0 holds 0, so it is also the default value.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum DriveInfo : int
    { 
		
		[CustomDisplayName("BLOCK_0")] 
		BLOCK_0 = 0,
		
		[CustomDisplayName("BLOCK_1")] 
		BLOCK_1 = 1,
		
		[CustomDisplayName("BLOCK_2")] 
		BLOCK_2 = 2,
		
		[CustomDisplayName("BLOCK_3")] 
		BLOCK_3 = 3,
		
		[CustomDisplayName("BLOCK_4")] 
		BLOCK_4 = 4,
		
		[CustomDisplayName("BLOCK_5")] 
		BLOCK_5 = 5,
		
		[CustomDisplayName("BLOCK_6")] 
		BLOCK_6 = 6,
		
		[CustomDisplayName("BLOCK_7")] 
		BLOCK_7 = 7,
		
		[CustomDisplayName("BLOCK_8")] 
		BLOCK_8 = 8,
    }
}
