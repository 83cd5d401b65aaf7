/*
 * Asks the server to resend commands and replays the answer. sendMsgReGetCommndReq sends an
 * MsgReGetCommndReq with receiveMsgReGetCommndReq as its callback. On success, the callback passes
 * each returned notifyProtocol, in order, to the Msg_commndBDC reader held by NetWorkManager. On
 * failure it logs the server's message.
 */
using System;
using com.melretra.yangyang.protobuf;

using QFramework;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
    public class ReGetMsg : QSingleton<ReGetMsg>
    {
        private ReGetMsg()
        {
        }

        public void sendMsgReGetCommndReq()
        {
            NetWorkManager.GetInstance().SendMessage(new MsgReGetCommndReq(), new NetWorkManager.ReceiveFun(receiveMsgReGetCommndReq), true);
        }
        public bool receiveMsgReGetCommndReq(Object resp)
        {
            NotifyProtocol temp = resp as NotifyProtocol;
            // When Msg_commndBDC is null, a successful reply is dropped unread. The callback
            // returns true in both branches.
            if (temp.result == ProtocolConsts_Fields.SUCCESS)
            {
                if (NetWorkManager.GetInstance().Msg_commndBDC != null)
                {
                    // The loop keeps the server's order, so commands are read back in the order
                    // they were resent.
                    for (int j = 0; j < temp.msgReGetCommndResp.notifyProtocol.Count; j++)
                    {
                        NetWorkManager.GetInstance().Msg_commndBDC.read(temp.msgReGetCommndResp.notifyProtocol[j]);
                    }
                }
            }
            else
            {
                //error
                Debuger.LogError(temp.msg);
            }
            return true;
        }
    }
}
