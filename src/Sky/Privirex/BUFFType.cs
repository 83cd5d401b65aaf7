/*
 * Buff kinds with explicit values from 1, so no member is 0.
 */
namespace Sky.Privirex
{

	public enum BUFFType
	{
		WIND = 1,
		DOUBLE_SCORE = 2
	}

}
