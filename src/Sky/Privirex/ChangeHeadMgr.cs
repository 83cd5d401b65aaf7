/*
 * Sends a head-change request for the current user and passes the server's reply to whatever
 * callback is registered in Notify under the ChangeHead key. One shared instance exists, made
 * through the private constructor. The constructor creates the empty Notify table, and callers
 * must fill it before the reply arrives, or the reply goes unheard.
 */
using System.Collections.Generic;
using QFramework;
using UniEventDispatcher;
using System;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
    ///<summary>
    /// 修改头像管理器
    ///</summary>
    public class ChangeHeadMgr : IMgr
    {
        private int propType = 6;

        /// <summary>
        /// Shared singleton. Nothing else can construct the type because the constructor is
        /// private.
        /// </summary>
        public static readonly ChangeHeadMgr Instance = new ChangeHeadMgr();

        private ChangeHeadMgr()
        {
            // Starts empty. A view adds its handler here before calling ChangeHeadReq so the reply
            // can reach it.
            Notify = new Dictionary<MgrNotify, Action<object>>();
        }

        /// <summary>
        /// 修改头像请求
        /// </summary>
        /// <param name="headId"></param>
        public void ChangeHeadReq(int headId)
        {
            // headState is 1 when the requested head differs from the user's current one and 2
            // when it matches. For example, current head 5 and request 7 gives 1, while request 5
            // gives 2.
            var headState = NetworkGameData.Users.headId != headId ? 1 : 2;
            var sender = new ChangeHeadReq() { headId = headId, headState = headState };

            NetWorkManager.GetInstance().SendMessage(sender, ChangeHeadResp, true);
        }

        /// <summary>
        /// 修改头像返回
        /// </summary>
        /// <param name="notifyPro"></param>
        /// <returns></returns>
        private bool ChangeHeadResp(object notifyPro)
        {
            var netPro = notifyPro as NotifyProtocol;
            if (netPro.result == ProtocolConsts_Fields.SUCCESS)
            {
            }
            // The reply is forwarded whatever its result, so the listener has to check the result
            // field itself.
            if (Notify.ContainsKey(MgrNotify.ChangeHeadMgr_ChangeHead) 
                && Notify[MgrNotify.ChangeHeadMgr_ChangeHead]!=null)
            {
                Notify[MgrNotify.ChangeHeadMgr_ChangeHead](notifyPro);
            }
            return true;
        }
    }
}
