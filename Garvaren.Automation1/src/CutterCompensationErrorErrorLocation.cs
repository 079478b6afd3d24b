namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0037
    /// </remarks>
    public enum CutterCompensationErrorErrorLocation : int
    {
        CutterOffsetsActive = 1,
        InvalidCutterOperation = 2
    }
}
