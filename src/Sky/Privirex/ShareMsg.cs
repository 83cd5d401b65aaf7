/*
 * Share-reward messaging through one shared instance. Requests for reward info, and for taking a
 * day's reward, go through NetWorkManager. Each successful reply is passed to its callback field
 * (getShareInfo or takeShare), and failures are only logged. The share red point persists across
 * sessions in PlayerPrefsManager under shareRedPoint as 0 or 1, and ShareRewardInfoRefreshBDC
 * turns it on when the server pushes a change.
 */
using com.melretra.yangyang.protobuf;
using System;
using UnityEngine;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
    public class ShareMsg
    {
        public static readonly ShareMsg Instance = new ShareMsg();

        /// <summary>
        /// 获取分享红点
        /// </summary>
        public System.Action<GetShareRewardInfoResp> getShareInfo;
        /// <summary>
        /// 领取奖励红点
        /// </summary>
        public System.Action<TakeShareRewardResp> takeShare;
        /// <summary>
        /// 分享红点
        /// </summary>
        public System.Action<ShareRewardInfoRefreshBDC> refreshBDC;

        /// <summary>
        /// 分享关注红点
        /// </summary>
        public System.Action<long> FansFollow;

        /// <summary>
        /// Reads as true only when the stored value is 1; a missing key defaults to 0, which reads
        /// as false.
        /// </summary>
        public bool isRedPoint
        {
            get
            {
                return PlayerPrefsManager.getVal("shareRedPoint", 0) == 1 ? true : false;
            }
            set
            {
                PlayerPrefsManager.setVal("shareRedPoint", value == false ? 0 : 1);
            }
        }

        public void sendRecordShareReq()
        {
            RecordShareReq proto = new RecordShareReq();
            // Sent with no reply handler, so nothing here reacts to the server's answer.
            NetWorkManager.GetInstance().SendMessage(proto, null, false);
        }

        /// <summary>
        /// 获取分享信息
        /// </summary>
        public void getShareRewardInfoReq()
        {
            GetShareRewardInfoReq proto = new GetShareRewardInfoReq();
            NetWorkManager.GetInstance().SendMessage(proto, getShareRewardInfoResp);
        }

        /// <summary>
        /// On success the payload goes to getShareInfo, which is invoked without a null check, so
        /// it must be assigned before getShareRewardInfoReq is called.
        /// </summary>
        private bool getShareRewardInfoResp(object notifyPro)
        {
            NotifyProtocol notifyProtocol = notifyPro as NotifyProtocol;
            if (notifyProtocol.result == ProtocolConsts_Fields.SUCCESS)
            {
                getShareInfo(notifyProtocol.getShareRewardInfoResp);
            }
            else
            {
                Debug.LogError("getShareRewardInfoResp" + notifyProtocol.msg);
            }
            return true;
        }

        /// <summary>
        /// 领取奖励
        /// </summary>
        public void TakeShareRewardReq(int takeDay)
        {
            TakeShareRewardReq proto = new TakeShareRewardReq();
            // takeDay selects which day's reward to claim; on success takeShare receives the reply
            // and must likewise be assigned beforehand.
            proto.takeDay = takeDay;
            NetWorkManager.GetInstance().SendMessage(proto, TakeShareRewardResp);
        }
        private bool TakeShareRewardResp(object notifyPro)
        {
            NotifyProtocol notifyProtocol = notifyPro as NotifyProtocol;
            if (notifyProtocol.result == ProtocolConsts_Fields.SUCCESS)
            {
                takeShare(notifyProtocol.takeShareRewardResp);
            }
            else
            {
                Debug.LogError("getShareRewardInfoResp" + notifyProtocol.msg);
            }
            return true;
        }
        /// <summary>
        /// Server push saying share rewards changed; it sets the badge and, if the main menu
        /// exists, shows its share red point; refreshBDC then refreshes the share view.
        /// </summary>
        public bool ShareRewardInfoRefreshBDC(NotifyProtocol notifyPro)
        {
            NotifyProtocol notifyProtocol = notifyPro;
            if (notifyProtocol.result == ProtocolConsts_Fields.SUCCESS)
            {
                isRedPoint = true;
                Debug.LogError("ShareRewardInfoRefreshBDC");
                PlayerPrefsManager.setVal("shareRedPoint", 1);

                if (PlayerPrefsManager.getVal("shareRedPoint", 0) == 1)
                {
                    GameObject Menu = GameObject.Find("MainMenu");
                    if (Menu != null)
                    {
                        // The share button is found by its path under MainMenu and must carry an
                        // IMenu component.
                        Menu.transform.Find("Left/Menu/menu_share").GetComponent<IMenu>().ShowRedPoint(null);
                    }

                }
                // Unset until the share view is first opened.
                if (refreshBDC != null)
                {
                    refreshBDC(notifyProtocol.shareRewardInfoRefreshBDC);
                }
            }
            return true;
        }
    }
}
