/*
 * Codes the edge choices as rising 0, falling 1, and either 2.
 */
namespace Garvaren.Automation1.DotNet
{
    internal enum Edge
    {
        Rising = 0,
        Falling = 1,
        RisingOrFalling = 2,
    }
}
