/*
 * Holds stateless static wrappers. Each one sends a single fixed Umeng Analytics event name, so
 * the event names live in one place and any code can record shop visits, name changes, daily
 * missions, achievements and the tutorial with one call. Only the treasure event changes with its
 * input.
 */
using Umeng;

namespace Sky.Privirex
{
    internal class UmengHelper
    {
        public static void ChangeNameEnter()
        {
            Analytics.Event("ChangeName_Enter");
        }

        public static void ChangeNameRequest()
        {
            Analytics.Event("ChangeName_Request");
        }

        public static void ChangeNameSuccessful()
        {
            Analytics.Event("ChangeName_Successful");
        }

        public static void DailyMissionEnter()
        {
            Analytics.Event("DailyMission_Enter");
        }

        public static void DailyMissionForward()
        {
            Analytics.Event("DailyMission_Forward");
        }

        public static void DailyMissionAwards()
        {
            Analytics.Event("DailyMission_Awards");
        }

		public static void DailyMissionOpenTreasure(int treasures)
        {
            // The count is appended straight to the name, so treasures 3 records
            // "DailyMission_Treasure3" and every count becomes its own event.
            Analytics.Event("DailyMission_Treasure" + treasures.ToString());
        }

        public static void AchievementEnter()
        {
            Analytics.Event("Achievement_Enter");
        }

        public static void AchievementForward()
        {
            Analytics.Event("Achievement_Forward");
        }

        public static void AchievementAwards()
        {
            Analytics.Event("Achievement_Awards");
        }

        public static void TutorialEnter()
        {
            Analytics.Event("Tutorial_Enter");
        }

        public static void CurrencyShopEnter()
        {
            Analytics.Event("CurrencyShop_Enter");
        }

        public static void PropShopEnter()
        {
            Analytics.Event("PropShop_Enter");
        }

		public static void PhraseShopEnter()
        {
            Analytics.Event("PhraseShop_Enter");
        }

        public static void HeadShopEnter()
        {
            Analytics.Event("HeadShop_Enter");
        }

        public static void TreasureShopEnter()
        {
            Analytics.Event("TreasureShop_Enter");
        }

        public static void FashionShopEnter()
        {
            Analytics.Event("FashionShop_Enter");
        }
    }
}
