/*
 * Shows the player's diamond and gold counts from NetworkGameData.Users. It keeps them current by
 * listening for "EVENT_USERINFO_REFRESH" from Start until OnDestroy. The two click handlers open
 * the in-app shop view on the matching tab.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class buyButton : MonoBehaviour
    {
        /// <summary>
        /// 货币量的显示
        /// </summary>
        public UILabel lbl_Dimon;
        public UILabel lbl_Gold;

        void Start()
        {
            // The labels are filled once immediately because the listener only fires on later
            // refreshes. The notification argument is not used.
            refreshUser(null);
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener("EVENT_USERINFO_REFRESH", refreshUser);
        }

        void OnDestroy()
        {
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener("EVENT_USERINFO_REFRESH", refreshUser);
        }

        private void refreshUser(UniEventDispatcher.Notification notific)
        {
            refreshDimon();
            refreshGold();
        }

        public void refreshDimon()
        {
            // Skipped when the label is unassigned or user data is not loaded, which leaves the
            // previous text.
            if (lbl_Dimon && NetworkGameData.Users != null)
            {
                lbl_Dimon.text = NetworkGameData.Users.diamond.ToString();
            }
        }

        public void refreshGold()
        {
            if (lbl_Gold && NetworkGameData.Users != null)
            {
                lbl_Gold.text = NetworkGameData.Users.gold.ToString();
            }
        }

        public void onClickGold()
        {
            // The view is opened before its tab is selected through IapShopView.Instance.
            ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
            IapShopView.Instance.onClickTab_Gold();
        }

        public void onClickDIAMOND()
        {
            ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
            IapShopView.Instance.onClickTab_Diamond();
        }

        void Update()
        {

        }

    }
}
