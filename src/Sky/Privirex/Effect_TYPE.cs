

namespace Sky.Privirex
{
	/// <summary>
	/// Internal, so it is visible only inside this assembly.
	/// </summary>
	internal enum Effect_TYPE
	{
		boom,
	}
}
