/*
 * Base for managers that broadcast typed events. Subscribers register Action<object> handlers per
 * MgrNotify value, each distinct handler at most once. A derived manager calls DispachNotify to
 * pass a payload to every handler for that value.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

using XLua;


namespace Sky.Privirex {

    [Hotfix]
    [LuaCallCSharp]
    public abstract class IMgr {
        /// <summary>
        /// Each member carries an explicit value, contiguous from 0 to 48, grouped by the manager
        /// named in its prefix.
        /// </summary>
        public enum MgrNotify {
            ChangeHeadMgr_GetHeads = 0,
            ChangeHeadMgr_ChangeHead = 1,
            ChangeHeadMgr_BuyHead = 2,

            IapShopMgr_purchaseSuccess = 3,
            IapShopMgr_purchaseFailed = 4,

            MatChMgr_EnterTableNotify = 5,
            MatChMgr_ExitTableNotify = 6,
            MatChMgr_EnterTableBDC = 7,
            MatChMgr_PlayerGetReadyNotify = 8,
            MatChMgr_PlayerGetReadyBDC = 9,
            MatChMgr_ResourceLoadBDC = 10,
            MatChMgr_PropPrepareBDC = 11,

            PropPackMgr_InitData = 12,
            PropPackMgr_buyProp = 13,
            PropPackMgr_unLockProp = 14,

            PropReadyMgr_InitData = 15,
            PropReadyMgr_buyProp = 16,
            PropReadyMgr_unLockProp = 17,
            PropReadyMgr_OpenSlot = 18,
            PropReadyMgr_SaveSlots = 19,
            PropReadyMgr_ReadyFinshed = 20,

            ReadyFightMgr_InitedFinshed = 21,
            ReadyFightMgr_OpenSlot = 22,
            ReadyFightMgr_SaveSlots = 23,
            ReadyFightMgr_OppoReadyBDC = 24,
            ReadyFightMgr_ReadyFinshed = 25,

            RoomChooseMgr_ShowView = 26,
            RoomChooseMgr_SignUp = 27,
            RoomChooseMgr_MatchRank = 28,

            ShopMgr_buyProduct = 29,
            ShopMgr_purchaseSuccess = 30,
            ShopMgr_purchaseFailed = 31,
            ShopMgr_renewChangeed = 32,

            FashionMgr_getUsingClothes = 33,
            FashionMgr_changeCloth = 34,
            FashionMgr_clothRefreshBDC = 35,

            ChestMgr_getChestInfo = 36,
            ChestMgr_openChest = 37,
            ChestMgr_chestLevelUp = 38,
            ChestMgr_getNewChestBDC = 39,
            ChestMgr_buyChest = 40,
            ChestMgr_chestListChange = 41,
            ChestMgr_chestIconReSet = 42,

            SeasonMgr_seasonChange = 43,

            RankLevelChangeMgr_levelChange = 44,

            PhraseMgr_talk = 45,
            PhraseMgr_equip = 46,
            PhraseMgr_unEquip = 47,
            PhraseMgr_oppTalkBDC = 48,
        }

        /// <summary>
        /// Holds one multicast delegate per notification type; RemoveNotify drops the key once its
        /// last handler is gone.
        /// </summary>
        protected Dictionary<MgrNotify, Action<object>> Notify;

        protected IMgr() {
            Notify = new Dictionary<MgrNotify, Action<object>>();
        }

        public virtual void RegisterForNotify(MgrNotify type, Action<object> action) {
            if (!Notify.ContainsKey(type)) {
                Notify.Add(type, action);
            } else {
                var eventList = Notify[type].GetInvocationList();
                // IndexOf compares delegates by target and method, so registering the same method
                // on the same object twice leaves one entry, and it runs once per dispatch.
                if (Array.IndexOf(eventList, action) < 0) {
                    Notify[type] += action;
                }
            }
        }

        public virtual void RemoveNotify(MgrNotify type, Action<object> action) {
            if (Notify.ContainsKey(type)) {
                if (Array.IndexOf(Notify[type].GetInvocationList(), action) >= 0) {
                    Notify[type] -= action;
                    // Removing the last handler leaves a null delegate, so the key is deleted
                    // rather than kept with no handlers.
                    if (Notify[type] == null) {
                        Notify.Remove(type);
                    }
                }
            }
        }

        protected virtual void DispachNotify(MgrNotify type, object param) {
            // Handlers run synchronously in registration order; a type with no handlers is
            // ignored, and an exception from one handler stops the ones after it.
            if (Notify.ContainsKey(type) && Notify[type] != null) {
                Notify[type](param);
            }
        }

    }
}
