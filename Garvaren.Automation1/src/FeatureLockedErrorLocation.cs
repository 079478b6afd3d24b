namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0002
    /// </remarks>
    public enum FeatureLockedErrorLocation : int
    {
        MoreTaskOption = 1,
        ControllerPlusOption = 2
    }
}
