// Replacement for the game's missing ENUM_Localization: names of localization table ids.
namespace Sky.Privirex
{
    public enum ENUM_Localization
    {
        share_1 = 24,
    }
}
