/*
 * Internal G-code enums: GCodeLetter numbers letters 0 to 14 without gaps, and GCodeMotion values
 * equal their G numbers, with negative UseModal values.
 */
namespace Garvaren.Automation1.DotNet
{
	internal enum GCodeLetter
	{
		_E = 0,
		_F = 1,
		_G = 2,
		_I0 = 3,
		_I1 = 4,
		_J0 = 5,
		_J1 = 6,
		_K0 = 7,
		_K1 = 8,
		_P0 = 9,
		_P1 = 10,
		_Q0 = 11,
		_Q1 = 12,
		_R0 = 13,
		_R1 = 14,
	}
	internal enum GCodeMotion
	{
		Linear_G0 = 0,
		Linear_G1 = 1,
		Linear_UseModal = -1,
		Circular0_G2 = 2,
		Circular0_G3 = 3,
		Circular0_UseModal = -2,
		Circular1_G12 = 12,
		Circular1_G13 = 13,
		Circular1_UseModal = -3,
	}
}
