/*
 * Assigns integer codes to arithmetic, logical and bitwise operators and to comparison conditions.
 */
namespace Garvaren.Automation1.DotNet
{
    internal enum MathOperators
    {
        MATHDBLTYPE_ADD = 2,

        MATHDBLTYPE_SUBTRACT,

        MATHDBLTYPE_MULTIPLY,

        MATHDBLTYPE_DIVIDE,

        MATHDBLTYPE_POWER,

        MATHDBLTYPE_MOD,

        MATHDBLTYPE_LOG_AND,

        MATHDBLTYPE_LOG_OR,

        MATHDBLTYPE_LOG_NAND,

        MATHDBLTYPE_LOG_NOR,

        MATHDBLTYPE_BIT_AND,

        MATHDBLTYPE_BIT_OR,

        MATHDBLTYPE_BIT_XOR,

        MATHDBLTYPE_BIT_SHIFT_LEFT,

        MATHDBLTYPE_BIT_SHIFT_RIGHT,

        MATHDBLTYPE_BIT_NAND,

        MATHDBLTYPE_BIT_NOR,

        MATHDBLTYPE_BIT_NXOR,

        // Condition types
        CONDTYPE_EQUAL = 24,

        /// <summary>
        /// Implicit numbering restarts from 24, so NOT_EQUAL is 25 and LESS_EQUAL is 29; the
        /// operator codes run from 2 up to 19, leaving 20 to 23 unused.
        /// </summary>
        CONDTYPE_NOT_EQUAL,

        CONDTYPE_GREATER,

        CONDTYPE_GREATER_EQUAL,

        CONDTYPE_LESS,

        CONDTYPE_LESS_EQUAL,
    }
}
