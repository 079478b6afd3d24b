namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0xB3
    /// </remarks>
    public enum MathErrorErrorLocation : int
    {
        DomainError = 1,
        RangeError = 2,
        UnknownMathError = 3,
        DivideByZero = 4
    }
}
