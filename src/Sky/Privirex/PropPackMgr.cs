/*
 * Mirrors the player's prop bag and forwards bag, purchase and unlock requests to PropManager.
 * Each response callback hands the raw notify to the listener registered for its MgrNotify key, if
 * there is one. Only a successful bag response refreshes m_PropList from PropManager.myPropBag,
 * and InitData starts the first load.
 */
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using QFramework;
using UnityEngine;
using XLua;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex {
    public class PropPackMgr : IMgr {

        public static readonly PropPackMgr Instance = new PropPackMgr();

        /// <summary>
        /// Snapshot of the PropManager.myPropBag values, replaced on each successful bag response;
        /// until then other code sees the previous contents.
        /// </summary>
        public List<PropInv> m_PropList;

        public int limit_down { get; private set; }
        public int limit_up { get; private set; }

        PropPackMgr() {
            limit_down = 0;
            limit_up = 99;
            m_PropList = new List<PropInv>();
        }

        public void InitData() {
            PropBagsReq();
        }

        #region net

        public void PropBagsReq() {
            PropManager.Instance.sendPropBagReq(PropBagsResp);
        }

        public void BuyPropReq(int propId, int buyNum) {
            // propId and buyNum travel as the x and y of a Vector2.
            PropManager.Instance.sendBuyPropReq( BuyPropResp, new Vector2(propId, buyNum));
        }

        public void UnLockPropReq(int propId) {
            PropManager.Instance.sendUnLockSkillReq(UnlockPropResp, propId);
        }

        /// <summary>
        /// On success the list is cleared and refilled, so removed props disappear; on failure the
        /// old contents stay. The listener is called in both cases.
        /// </summary>
        private bool PropBagsResp(object notifyPro) {
            NotifyProtocol notify = notifyPro as NotifyProtocol;
            if (notify.result == ProtocolConsts_Fields.SUCCESS) {
                if (m_PropList == null)
                    m_PropList = new List<PropInv>();
                m_PropList.Clear();
                foreach (var item in PropManager.Instance.myPropBag) {
                    m_PropList.Add(item.Value);
                }
            }
            if (Notify.ContainsKey(IMgr.MgrNotify.PropPackMgr_InitData))
                Notify[IMgr.MgrNotify.PropPackMgr_InitData].Invoke(notifyPro);

            return true;
        }

        /// <summary>
        /// Purchase results are only forwarded; m_PropList changes only through PropBagsResp.
        /// </summary>
        private bool BuyPropResp(object notifyPro) {
            NotifyProtocol notify = notifyPro as NotifyProtocol;
            if (notify.result == ProtocolConsts_Fields.SUCCESS) {

            }

            if (Notify.ContainsKey(IMgr.MgrNotify.PropPackMgr_buyProp))
                Notify[IMgr.MgrNotify.PropPackMgr_buyProp].Invoke(notifyPro);
            return true;
        }
        private bool UnlockPropResp(object notifyPro) {
            NotifyProtocol notify = notifyPro as NotifyProtocol;
            if (notify.result == ProtocolConsts_Fields.SUCCESS) {

            }

            if (Notify.ContainsKey(IMgr.MgrNotify.PropPackMgr_unLockProp))
                Notify[IMgr.MgrNotify.PropPackMgr_unLockProp].Invoke(notifyPro);

            return true;
        }

        #endregion
    }
}
